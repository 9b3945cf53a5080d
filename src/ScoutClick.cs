/*
 * Starts a scout on click: it returns early while a scout is active with a positive nScout_Date,
 * opens the payment popup with the fee and balances when no scout is active, and otherwise sends
 * the scout request for the saved location.
 */
using UnityEngine;

public class ScoutClick : MonoBehaviour {
	public GameObject panel_popup_m;
	public UILabel lb_msg;
	public UILabel lb_money;
    public UILabel lb_my_money;
    public UILabel lb_my_cash;

	void OnClick() {
		UserInfo user = UserInfo.Instance;
		if(user.bScout && user.nScout_Date > 0) return;

		if(!user.bScout) {
			panel_popup_m.SetActive(true);

            lb_money.text = FeeInfo.M_SCOUT + "M";
            // The #,#0 format groups thousands, so 1234567 shows as 1,234,567 and 0 shows as 0.
            lb_my_money.text = UserInfo.Instance.nMoney.ToString("#,#0");
            lb_my_cash.text = UserInfo.Instance.nCash.ToString("#,#0");
		}
		else {
			AppDelegate app = AppDelegate.Instance;
			
			app.defaultJsonHeader(Def.CMD_SCOUT_M_SCOUT);  // SET_SCOUT
			app.addJson("location", UserInfo.Instance.nScout_Location);
			app.send(Def.CMD_SCOUT_M_SCOUT, null, true);
		}
	}
}
