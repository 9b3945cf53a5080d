/*
 * Opens the contract confirm panel and fills it with the renewal cost from scount_info's stats,
 * shown in M units, beside the user's money and cash.
 */
using UnityEngine;

public class ScoutContract : MonoBehaviour {
	public UILabel lb_msg;
	public UILabel lb_money;
    public UILabel lb_my_money;
    public UILabel lb_my_cash;

	void OnClick() {
        ScoutMgr.Instance.panel_confirm.SetActive(true);
        lb_money.text = AppDelegate.Instance.scount_info._stat.getRenewContractMoney() + "M";

        lb_my_money.text = UserInfo.Instance.nMoney.ToString("#,#0");
        lb_my_cash.text = UserInfo.Instance.nCash.ToString("#,#0");
	}
}
