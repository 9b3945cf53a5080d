/*
 * Each time the object is enabled, requests the rank list from the server and, once it arrives,
 * builds one row per entry in arrRankList under the table.
 */
using UnityEngine;

public class RankInfoMgr : MonoBehaviour {
    public GameObject table;
    public GameObject prefab_RankInfoItem;
    public GameObject child_teamInfo;

    void OnEnable() {
        AppDelegate app = AppDelegate.Instance;
        app.defaultJsonHeader(Def.CMD_RANK_LIST);
        app.send(Def.CMD_RANK_LIST, delegate {
            showUI();
        }, true);
    }
    
    void showUI() {
        AppDelegate app = AppDelegate.Instance;
        int _count = app.arrRankList.Count;
        for(int i = 0; i < _count; i++) {
            RankInfo _info = app.arrRankList[i];
            GameObject obj = NGUITools.AddChild(table, prefab_RankInfoItem);
            RankViewInfo prefab = obj.GetComponent<RankViewInfo>();
            // Links the row and its data both ways, and points the row's select button at this
            // team and at the shared team-info panel.
            prefab._info = _info;   _info._item = obj;
            prefab.draw();
            
            RankTeamInfoClick btn = prefab.btn_select.GetComponent<RankTeamInfoClick>();
            btn.teamidx = _info._teamidx;
            btn.child_teaminfo = child_teamInfo;
        }

        // Runs once after all rows are added so the table lays them out together.
        table.GetComponent<UITable>().Reposition();
    }
}
