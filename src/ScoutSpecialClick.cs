/*
 * Opens the cash scout popup with the cash fee and the user's money and cash, and calls
 * Tutorial.show(45) while the tutorial is incomplete.
 */
using UnityEngine;

public class ScoutSpecialClick : MonoBehaviour {

    public GameObject panel_popup_c;
    public UILabel lb_msg;
    public UILabel lb_money;
    public UILabel lb_my_money;
    public UILabel lb_my_cash;

    void OnClick()
    {
        panel_popup_c.SetActive(true);
        lb_money.text = FeeInfo.C_SCOUT + "C";
        // The "#,#0" format groups thousands and still prints 0, so 1234567 shows "1,234,567".
        lb_my_money.text = UserInfo.Instance.nMoney.ToString("#,#0");
        lb_my_cash.text = UserInfo.Instance.nCash.ToString("#,#0");

        if (Tutorial.Instance.bTutorialComplete == false)
        {
            Tutorial.Instance.show(45);
        }
    }
}
