/*
 * On click, requests the team info for teamidx and, once the reply arrives, shows the team-info
 * panel and draws AppDelegate.teamHistoryInfo into it.
 */
using UnityEngine;

public class RankTeamInfoClick : MonoBehaviour {
    public GameObject child_teaminfo;
    /// <summary>
    /// Set by RankInfoMgr when the row is built.
    /// </summary>
    public int teamidx;

    void OnClick() {
        AppDelegate app = AppDelegate.Instance;
        
        app.defaultJsonHeader(Def.CMD_TEAM_INFO);  // GET_PLAYER_TEAM
        app.addJson("teamidx", teamidx);
        app.send(Def.CMD_TEAM_INFO, delegate {
            showTeamInfo();
        }, true);
    }

    void showTeamInfo() {
        child_teaminfo.SetActive(true);
        TeamHistoryViewInfo prefab = child_teaminfo.GetComponent<TeamHistoryViewInfo>();
        prefab.draw(AppDelegate.Instance.teamHistoryInfo);
    }
}
