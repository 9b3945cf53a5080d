/*
 * Opens the purchase confirm panel and fills in current money, cash and the custom price.
 */
using UnityEngine;

public class CustomBuyClick : MonoBehaviour
{
	public GameObject panel_confirm;
	public UILabel lb_my_money, lb_my_cash, lb_price;

	void OnClick()
	{
		panel_confirm.SetActive(true);

		// "#,#0" adds group separators and prints 0 for zero, e.g. 1234567 → 1,234,567.
		lb_my_money.text = UserInfo.Instance.nMoney.ToString( "#,#0" );
		lb_my_cash.text = UserInfo.Instance.nCash.ToString( "#,#0" );
		lb_price.text = FeeInfo.C_CUSTOM + "C";
	}
}
