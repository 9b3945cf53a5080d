/*
 * Click handler that closes the match result panel, clears the match-started flag, restarts "bgm"
 * and asks the server for the player list.
 */
using UnityEngine;

public class CloseClick : MonoBehaviour {

	void OnClick()
    {
        MatchMgr.Instance.panel_match_result.SetActive(false);
        MatchMgr.Instance.bStart = false;
        SoundManager.Instance.PlayBGM("bgm");

        AppDelegate.Instance.defaultJsonHeader(Def.CMD_USER_PLAYER_LIST);
        AppDelegate.Instance.send(Def.CMD_USER_PLAYER_LIST, new m_ReturnCB(result), true);
    }

    void result()
    {
        int type = MatchResultInfo.Instance.GAME_MODE;
        // The panel switch waits for the list reply, and only game mode 3 swaps the current panel
        // for p_vs.
        if (type == 3)
        {
            PanelMgr.Instance.p_current.SetActive(false);
            PanelMgr.Instance.p_vs.SetActive(true);
            PanelMgr.Instance.p_current = PanelMgr.Instance.p_vs;
        }
    }
}
