/*
 * When clicked, opens the update URL held by AppDelegate.
 */
using UnityEngine;

public class VersionUpdate : MonoBehaviour {

    void OnClick() {
        JWNetworkBrg.GetInstance().openUrl(AppDelegate.Instance.strUpdateUrl);
    }
}
