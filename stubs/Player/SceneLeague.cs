// The scene's league panel: the table and the schedule with their row
// prefabs and the button that has another fixture computed; and the match screen that
// league matches and PvP open over whichever panel is current.
using UnityEngine;

public static partial class Scene
{
    static void League(PanelMgr panels)
    {
        GameObject panel = panels.p_league;
        TopMenu(panel, 2, 3, 2, "", "순위", "일정");
        LeagueMgr league = Put<LeagueMgr>(panel);
        Inspector.Set<TeamInfoMgr>(m => m.prefab_TeamInfoItem.SetActive(false));
        Put<TeamInfoMgr>(league.panel_teaminfo);
        Inspector.Set<MatchInfoMgr>(m =>
        {
            m.prefab_MatchInfoHomeItem.SetActive(false);
            m.prefab_MatchInfoAwayItem.SetActive(false);
        });
        Put<MatchInfoMgr>(league.panel_matchinfo);
        Put<GameResultMakeClick>(league.panel_matchinfo);
        league.panel_matchinfo.SetActive(false);
    }

    /// <summary>The match screen: both grounds of 11 slots, commentary, the clock, the record board, start and end views, start and close.</summary>
    static void Match(GameObject root)
    {
        Inspector.Set<ResultViewInfo>(r =>
        {
            r.child_record = new GameObject[8];
            for (int i = 0; i < 8; i++) r.child_record[i] = Put<MatchRecordViewInfo>(r.gameObject, "record" + (i + 1)).gameObject;
            r.child_goalH = new GameObject[9];
            r.child_goalA = new GameObject[9];
            for (int i = 0; i < 9; i++)
            {
                r.child_goalH[i] = Put<MatchRecordGoalViewInfo>(r.gameObject, "goalH" + (i + 1)).gameObject;
                r.child_goalA[i] = Put<MatchRecordGoalViewInfo>(r.gameObject, "goalA" + (i + 1)).gameObject;
            }
        });
        Inspector.Set<MatchMgr>(m =>
        {
            foreach (Component c in new Component[] { m.lb_timer })
                c.transform.parent = m.panel_match_result.transform;
            foreach (GameObject go in new[] { m.explainView, m.record_home, m.child_start, m.child_end })
                go.transform.parent = m.panel_match_result.transform;
            m.explainView.AddComponent<GameExplainViewInfo>().jsonData = System.Array.ConvertAll(languages, l => Data("Commentary/" + l + ".txt"));
            m.record_home.AddComponent<ResultViewInfo>();
            m.child_start.AddComponent<MatchResultViewInfo>();
            m.child_end.AddComponent<MatchResultViewInfo>();
            MatchFormationUI grounds = Put<MatchFormationUI>(m.panel_match_result);
            grounds.jsonData = Data("Formation.txt");
            grounds.ground_home.AddComponent<GroundMgr>();
            grounds.ground_away.AddComponent<GroundMgr>();
            Put<StartClick>(m.panel_match_result);
            Put<CloseClick>(m.panel_match_result);
        });
        Put<MatchMgr>(root, "Match");
    }
}
