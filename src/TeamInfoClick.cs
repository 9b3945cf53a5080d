/*
 * Requests the user's own team info, using m_iMyID as the team index. On reply it shows the team
 * info child and draws AppDelegate's teamHistoryInfo into it.
 */
using UnityEngine;

/// <summary>
/// 팀 상세 정보
/// </summary>
public class TeamInfoClick : MonoBehaviour {
    public GameObject child_teaminfo;

    void OnClick() {
        AppDelegate app = AppDelegate.Instance;

        app.defaultJsonHeader(Def.CMD_TEAM_INFO);
        app.addJson("teamidx", app.m_iMyID);
        app.send(Def.CMD_TEAM_INFO, new m_ReturnCB(showTeamInfo), true);
    }

    void showTeamInfo() {
        
        child_teaminfo.SetActive(true);
        TeamHistoryViewInfo history_viewInfo = child_teaminfo.GetComponent<TeamHistoryViewInfo>();
        history_viewInfo.draw(AppDelegate.Instance.teamHistoryInfo);
    }

}
