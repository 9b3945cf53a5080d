/*
 * Closes the buy confirmation and sends a trade-buy request carrying the selected player's idx,
 * money and cash.
 */
using UnityEngine;

public class TradeBuyConfirmClick : MonoBehaviour {
	TradePanelMgr trade_mgr;
	
	void OnClick () {
		trade_mgr = TradePanelMgr.Instance;
		
		trade_mgr.Panel_confirm_buy.SetActive(false);

		AppDelegate app = AppDelegate.Instance;
		app.defaultJsonHeader(Def.CMD_TRADE_BUY);	// Trade In
		app.addJson("idx", trade_mgr._info._idx);
		app.addJson("money", trade_mgr._info._money);
		app.addJson("cash", trade_mgr._info._cash);
		// The callback is null, so nothing here runs on the response.
		app.send(Def.CMD_TRADE_BUY, null, true);
	}
}
