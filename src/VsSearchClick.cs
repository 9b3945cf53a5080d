/*
 * On click, sends the search request; the reply callback calls MatchResultInfo.matchResultComplete
 * with 3.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class VsSearchClick : MonoBehaviour {
    void OnClick()
    {
        AppDelegate app = AppDelegate.Instance;
        app.defaultJsonHeader(Def.CMD_VS_SEARCH);
        app.send(Def.CMD_VS_SEARCH, showUI, true);
    }

    void showUI()
    {
        MatchResultInfo info = MatchResultInfo.Instance;
        info.matchResultComplete(3);
    }
}
