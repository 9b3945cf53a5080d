using UnityEngine;

public class VersionCheck : MonoBehaviour {

    private bool bShow = false;

    private void OnEnable() {

        if (bShow) return;
        bShow = true;

        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(100);
        app.send(Protocol.UPDATE, null, true);

    }
}
