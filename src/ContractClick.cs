/*
 * Opens or closes the contract renewal confirmation popup depending on nType. Type 1 fills the
 * message with the current contract years, the renewal cost with an M suffix, and the user's
 * funds, then shows the popup; any other type hides it.
 */
using UnityEngine;

public class ContractClick : MonoBehaviour {

    public int nType;

    public GameObject panel_comfirm;

    public UILabel lb_msg;
    public UILabel lb_money;

    public UILabel lb_my_money;
    public UILabel lb_my_cash;

    void OnClick() {
        AppDelegate app = AppDelegate.Instance;

        if (nType == 1) {
            lb_msg.text = string.Format(app.localStr("계약을 1년 연장 하시겠습니까?") + " " + app.localStr("(계약기간") +
                                        " {0}" + app.localStr("년") + ")",
                                        TeamMgr.Instance._info._contract);
            lb_money.text = TeamMgr.Instance._info._stat.getRenewContractMoney().ToString() + "M";

            // The "#,#0" format groups thousands, so 1234567 shows as "1,234,567" and 0 shows as
            // "0".
            lb_my_money.text = UserInfo.Instance.nMoney.ToString("#,#0");
            lb_my_cash.text = UserInfo.Instance.nCash.ToString("#,#0");

            panel_comfirm.SetActive(true);
        } else {
            panel_comfirm.SetActive(false);
        }
    }
}
