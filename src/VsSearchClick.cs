using UnityEngine;

using UnityEngine.SceneManagement;

public class VsSearchClick : MonoBehaviour {
    void OnClick()
    {
        AppDelegate delegate2 = AppDelegate.Instance;
        delegate2.defaultJsonHeader(Def.CMD_VS_SEARCH);
        delegate2.send(Def.CMD_VS_SEARCH, showUI, true);
    }

    void showUI()
    {
        MatchResultInfo info = MatchResultInfo.Instance;
        info.matchResultComplete(3);
    }
}
