// The scene's transfer market: TradeMgr and TradePanelMgr on p_market, the buy list
// (search, more, filter popups, sort columns, rows), the sell list (TradeOutMgr), the player popup with the
// buy and sell confirmations, and the tab header (nMenuType 3; nCurrent 3 = the buy list).
using UnityEngine;

public static partial class Scene
{
    /// <summary>The transfer market panel.</summary>
    static void Market(PanelMgr panels)
    {
        GameObject market = panels.p_market;
        TopMenu(market, 3, 3, 2, "", "선수 영입", "선수 판매");
        Put<TradeMgr>(market);

        Inspector.Set<TradePanelMgr>(m =>
        {
            m.prefab_TradeInItem.AddComponent<TradeViewInfo>();
            m.prefab_TradeInItem.SetActive(false);
        });
        TradePanelMgr mgr = Put<TradePanelMgr>(market);

        // The buy list: its scroll panel and table, the buttons over it, the filter panel, the columns.
        GameObject buy = mgr.Panel_trade_in;
        mgr.Panel_trade_in2.AddComponent<UIPanel>();
        mgr.Panel_trade_in2.transform.parent = buy.transform;
        mgr.table_in.AddComponent<UITable>().transform.parent = mgr.Panel_trade_in2.transform;
        Put<SearchClick>(buy);
        Put<SearchMoreClick>(buy);
        Put<FilterClick>(buy);
        mgr.Panel_filter.transform.parent = buy.transform;
        mgr.Panel_filter.SetActive(false);
        TextAsset filters = Data("MarketFilter.txt");
        for (int type = 1; type <= 6; type++)
        {
            ResultTermClick term = Put<UIPopupList>(mgr.Panel_filter, "ResultTermClick").gameObject.AddComponent<ResultTermClick>();
            term.jsonData = filters;
            term.nType = type;
        }
        for (int type = 1; type <= 5; type++) Put<ResultOrderClick>(buy).nType = type;

        // The sell list: TradeOutMgr lists the bench into table_out when the tab shows.
        GameObject sell = mgr.Panel_trade_out;
        sell.SetActive(false);
        mgr.table_out.AddComponent<UITable>().transform.parent = sell.transform;
        Inspector.Set<TradeOutMgr>(o =>
        {
            o.prefab_TradeItem.AddComponent<TradeViewInfo>();
            o.prefab_TradeItem.SetActive(false);
        });
        Put<TradeOutMgr>(sell);

        // The player popup: face and profile (scene objects drawn into), the buy or sell part, the confirmations.
        GameObject popup = mgr.Panel_popup_player;
        popup.SetActive(false);
        mgr.Prefab_Player_Face.AddComponent<FaceMgr>().transform.parent = popup.transform;
        mgr.Prefab_TradeOut_playerInfo.AddComponent<ProfileViewInfo>().transform.parent = popup.transform;
        foreach (GameObject part in new[] { mgr.Panel_buy, mgr.Panel_sell, mgr.Panel_confirm_buy, mgr.Panel_confirm_sell })
        {
            part.transform.parent = popup.transform;
            part.SetActive(false);
        }

        TradeBuyClick buyClick = Put<TradeBuyClick>(mgr.Panel_buy);
        Put<ClosePopupClick>(mgr.Panel_buy)._nType = 4;
        foreach (UILabel l in new[] { buyClick.lb_my_money, buyClick.lb_my_cash, buyClick.lb_price })
            l.transform.parent = mgr.Panel_confirm_buy.transform;
        Put<TradeBuyConfirmClick>(mgr.Panel_confirm_buy);
        Put<ClosePopupClick>(mgr.Panel_confirm_buy)._nType = 3;

        TradeSellClick sellClick = Put<TradeSellClick>(mgr.Panel_sell);
        Put<ClosePopupClick>(mgr.Panel_sell)._nType = 1;
        foreach (UILabel l in new[] { sellClick.lb_my_money, sellClick.lb_my_cash })
            l.transform.parent = mgr.Panel_confirm_sell.transform;
        UILabel price = Put<TradeSellConfirmClick>(mgr.Panel_confirm_sell).lb_price;
        price.transform.parent = mgr.Panel_confirm_sell.transform;
        price.text = "100";
        Inspector.Set<PriceClick>(p => p.label = price);
        foreach (bool up in new[] { true, false })
        {
            PriceClick step = Put<PriceClick>(mgr.Panel_confirm_sell, up ? "btn_price_up" : "btn_price_down");
            step.nPriceUnit = 10;
            step.bIncrease = up;
        }
        Put<ClosePopupClick>(mgr.Panel_confirm_sell)._nType = 2;
    }
}
