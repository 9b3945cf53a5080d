/*
 * Opens the buy confirmation panel and fills in the user's money and cash and the selected
 * player's cash price.
 */
using UnityEngine;

public class TradeBuyClick : MonoBehaviour {

	public UILabel lb_my_money;
	public UILabel lb_my_cash;
	public UILabel lb_price;
	
	void OnClick () {
		TradePanelMgr trade_mgr = TradePanelMgr.Instance;
		trade_mgr.Panel_confirm_buy.SetActive(true);
		
		// "#,#0" adds group separators: 1234567 becomes "1,234,567", and 0 stays "0".
		lb_my_money.text = UserInfo.Instance.nMoney.ToString ("#,#0");
		lb_my_cash.text = UserInfo.Instance.nCash.ToString ("#,#0");
		lb_price.text = TradePanelMgr.Instance._info._cash+"C";
	}
}
