/*
 * When enabled, lists the user's players whose formation is FOR_NONE, adding one row each to the
 * sell table and then repositioning it.
 */
using UnityEngine;

public class TradeOutMgr : MonoBehaviour {
    public GameObject prefab_TradeItem;

    void OnEnable() {
        AppDelegate app = AppDelegate.Instance;

        int _count = app.arrPlayerList.Count;
        for(int i = 0; i < _count; i++) {
            PlayerInfo _info = app.arrPlayerList[i];
            if(_info._formation != Formation.FOR_NONE) continue;

            GameObject obj = NGUITools.AddChild(TradePanelMgr.Instance.table_out, prefab_TradeItem);
            TradeViewInfo prefab = obj.GetComponent<TradeViewInfo>();
            // Passes false here, while the buy lists pass true.
            prefab.draw(_info, false);        
        }

        TradePanelMgr.Instance.table_out.GetComponent<UITable>().Reposition();
    }
}
