/*
 * Opens the sell confirmation panel and fills in the user's money and cash, formatted with
 * thousands separators.
 */
using UnityEngine;

public class TradeSellClick : MonoBehaviour {
    public UILabel lb_my_money;
    public UILabel lb_my_cash;

    void OnClick() {
        TradePanelMgr mgr = TradePanelMgr.Instance;
        mgr.Panel_confirm_sell.SetActive(true);

        lb_my_money.text = UserInfo.Instance.nMoney.ToString("#,#0");
        lb_my_cash.text = UserInfo.Instance.nCash.ToString("#,#0");
    }
}
