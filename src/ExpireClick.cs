/*
 * Opens or closes the release confirmation popup for the player selected in TeamMgr. A player
 * whose formation is anything but FOR_NONE is refused with a toast before nType is read. Type 1
 * shows the popup with the user's money and cash; other types hide it.
 */
using UnityEngine;

/// <summary>
/// 방출 확인
/// </summary>
public class ExpireClick : MonoBehaviour {

    public int nType;

    public GameObject panel_comfirm;

    public UILabel lb_my_money;
    public UILabel lb_my_cash;

    void OnClick() {
        if (TeamMgr.Instance._info._formation != Formation.FOR_NONE) {
            AppDelegate.Instance.showPopupToast(AppDelegate.Instance.localStr("주전은 방출 할 수 없습니다."), 2.5f);
            return;
        }

        if (nType == 1) {

            panel_comfirm.SetActive(true);

            lb_my_money.text = UserInfo.Instance.nMoney.ToString("#,#0");
            lb_my_cash.text = UserInfo.Instance.nCash.ToString("#,#0");
        } else {
            panel_comfirm.SetActive(false);
        }
    }
}
