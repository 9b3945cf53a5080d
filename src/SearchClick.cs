/*
 * Requests page 1 of the trade market, filtered by TradeMgr's current filter fields, both when the
 * object is enabled and when it is clicked, then adds a row for each returned player to the buy
 * table. After adding the rows it moves the scroll panel back to the position and clip offset it
 * had in Awake, so the list is shown from its starting offset.
 */
using UnityEngine;

public class SearchClick : MonoBehaviour {
    AppDelegate app;
    /// <summary>
    /// Panel y and clip y, captured once in Awake and restored after every load.
    /// </summary>
    float TABLE_Y;
    float PANEL_Y;

    void Awake() {
        TABLE_Y = TradePanelMgr.Instance.Panel_trade_in2.transform.localPosition.y;
        UIPanel panel = TradePanelMgr.Instance.Panel_trade_in2.GetComponent<UIPanel>();
        PANEL_Y = panel.clipRange.y;
    }

    /// <summary>
    /// Uses the app field that OnEnable assigns.
    /// </summary>
    void OnClick() {
        TradeMgr mgr = TradeMgr.Instance;

        app.defaultJsonHeader(Def.CMD_TRADE_BUY_FILTER);
        mgr.nFilterPage = 1;
        app.addJson("page", mgr.nFilterPage);
        // Order is sent as 1 when bFilterOrder is true and 0 otherwise; the page is reset to 1 so
        // a new search starts over.
        app.addJson("order", mgr.bFilterOrder?1:0);
        app.addJson("condition", mgr.nFilterTerms);
        app.addJson("pos", mgr.nFilterPos);
        app.addJson("age", mgr.nFilterAge);
        app.addJson("day", mgr.nFilterDay);
        app.addJson("price", mgr.nFilterPrice);
        app.send(Def.CMD_TRADE_BUY_FILTER, delegate {
            showList();
        }, true);
    }

    void OnEnable() {
        app = AppDelegate.Instance;
        TradeMgr mgr = TradeMgr.Instance;

        app.defaultJsonHeader(Def.CMD_TRADE_BUY_FILTER);
        mgr.nFilterPage = 1;
        app.addJson("page", mgr.nFilterPage);
        app.addJson("order", mgr.bFilterOrder?1:0);
        app.addJson("condition", mgr.nFilterTerms);
        app.addJson("pos", mgr.nFilterPos);
        app.addJson("age", mgr.nFilterAge);
        app.addJson("day", mgr.nFilterDay);
        app.addJson("price", mgr.nFilterPrice);
        app.send(Def.CMD_TRADE_BUY_FILTER, delegate {
            showList();
        }, true);
    }

    void showList() {
        int _count = app.arrTradeList.Count;
        for(int i = 0; i < _count; i++) {
            PlayerInfo _info = app.arrTradeList[i];

            GameObject obj = NGUITools.AddChild(TradePanelMgr.Instance.table_in, TradePanelMgr.Instance.prefab_TradeInItem);
            TradeViewInfo prefab = obj.GetComponent<TradeViewInfo>();
            prefab.draw(_info, true);        
        }

        // In NGUI, scrolling shifts both the panel transform and its clip range, so both are
        // restored together.
        Vector3 pos = TradePanelMgr.Instance.Panel_trade_in2.transform.localPosition;
        pos.y = TABLE_Y;
        TradePanelMgr.Instance.Panel_trade_in2.transform.localPosition = pos;

        UIPanel panel = TradePanelMgr.Instance.Panel_trade_in2.GetComponent<UIPanel>();
        Vector4 vect = panel.clipRange;
        vect.y = PANEL_Y;
        panel.clipRange = vect;

        TradePanelMgr.Instance.table_in.GetComponent<UITable>().Reposition();
    }
}
