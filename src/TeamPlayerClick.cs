/*
 * Loads and lists a team's players when clicked. Awake records the panel's starting y and its clip
 * range y. OnClick sends request 9 with the team index and passes showTable as the callback.
 * showTable rebuilds the list from AppDelegate's player list and resets the scroll to the saved
 * values.
 */
using UnityEngine;

public class TeamPlayerClick : MonoBehaviour {
    AppDelegate app;

    public GameObject panel_player;
    public GameObject table;

    public GameObject Prefab_PlayerInfoItem;

    /// <summary>
    /// Captured in Awake and restored on each showing, so the list starts at its first scroll
    /// position.
    /// </summary>
    private float TABLE_Y;
    private float PANEL_Y;

    void Awake()
    {
        app = AppDelegate.Instance;
        
        TABLE_Y = panel_player.transform.localPosition.y;

        UIPanel pl = panel_player.GetComponent<UIPanel>();
        PANEL_Y = pl.clipRange.y;
    }

    void OnClick()
    {
        app.defaultJsonHeader(Def.CMD_TEAM_PLAYER_LIST);
        app.addJson("teamidx", app.teamHistoryInfo.nTeamIdx);
        app.send(Def.CMD_TEAM_PLAYER_LIST, showTable, true);
    }

    void showTable()
    {
        panel_player.SetActive(true);

        // DestroyImmediate is needed here: Destroy waits until the end of the frame, so childCount
        // would not drop and the loop would not end.
        while (table.transform.childCount > 0)
        {
            DestroyImmediate(table.transform.GetChild(0).gameObject);
        }

        PlayerInfo pinfo;
        // Adds one entry per player; an empty list leaves the table empty.
        for (int i = 0, j = app.arrTeamPlayerList.Count; i < j; i++)
        {
            pinfo = app.arrTeamPlayerList[i];

            GameObject pobject = NGUITools.AddChild(table, Prefab_PlayerInfoItem);
            TeamPlayerViewInfo script = pobject.GetComponent<TeamPlayerViewInfo>();
            script.draw(pinfo, false);
        }

        // Restores both the panel offset and the clip range, because scrolling an NGUI clipped
        // panel shifts both together.
        Vector3 v = panel_player.transform.localPosition;
        v.y = TABLE_Y;
        panel_player.transform.localPosition = v;

        UIPanel pl = panel_player.GetComponent<UIPanel>();
        Vector4 vec = pl.clipRange;
        vec.y = PANEL_Y;
        pl.clipRange = vec;

        // Lays out the new children after all of them have been added.
        table.GetComponent<UITable>().Reposition();
    }
}
