using UnityEngine;

public class RankTeamInfoClick : MonoBehaviour {
    public GameObject child_teaminfo;
    public int teamidx;

    void OnClick() {
        AppDelegate app = AppDelegate.Instance;
        
        app.defaultJsonHeader(7);  // GET_PLAYER_TEAM
        app.addJson("teamidx", teamidx);
        app.send(7, delegate {
            showTeamInfo();
        }, true);
    }

    void showTeamInfo() {
        child_teaminfo.SetActive(true);
        TeamHistoryViewInfo prefab = child_teaminfo.GetComponent<TeamHistoryViewInfo>();
        prefab.draw(AppDelegate.Instance.teamHistoryInfo);
    }
}
