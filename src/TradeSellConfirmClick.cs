/*
 * Closes the sell confirmation and sends the sell request for the player stored in TradePanelMgr,
 * with the market fee and the price label's text sent as a string.
 */
using UnityEngine;

public class TradeSellConfirmClick : MonoBehaviour {
    public UILabel lb_price;
    TradePanelMgr trade_mgr;

    void OnClick() {
        trade_mgr = TradePanelMgr.Instance;
        trade_mgr.Panel_confirm_sell.SetActive(false);

        AppDelegate app = AppDelegate.Instance;
        app.defaultJsonHeader(Def.CMD_TRADE_SELL);
        app.addJson("idx", trade_mgr._info._idx);
        app.addJson("cash", FeeInfo.C_MARKET);
        app.addJson("price", lb_price.text);
        app.send(Def.CMD_TRADE_SELL, null, true);
    }
}
