using UnityEngine;

using UnityEngine.SceneManagement;

public class VsSearchClick : MonoBehaviour {
    void OnClick()
    {
        AppDelegate delegate2 = AppDelegate.Instance;
        delegate2.defaultJsonHeader(121);
        delegate2.send(121, showUI, true);
    }

    void showUI()
    {
        MatchResultInfo info = MatchResultInfo.Instance;
        info.matchResultComplete(3);
    }
}
