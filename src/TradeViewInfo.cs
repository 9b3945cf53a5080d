/*
 * Fills one trade list row from a PlayerInfo. bBuy decides whether the price is shown and which
 * click component receives the player, TradeInSelClick or TradeOutSelClick.
 */
using UnityEngine;

public class TradeViewInfo : MonoBehaviour {
	public UISprite spr_bg;
	public UISprite spr_grade;
	public UILabel lb_poten;
	public UILabel lb_pos;
	public UILabel lb_name;
	public UILabel lb_age;
	public UILabel lb_day;
	public UILabel lb_price;
	public UIButton btn_select;
	
	public void draw(PlayerInfo info, bool bBuy) {
		lb_poten.text = "-" + info._grade;
		spr_grade.width = info.getGradeWidthSize();
		lb_pos.text = info.getPositionName(true);
		lb_name.text = info._name;
		lb_age.text = info._age.ToString();
		lb_day.text = info._contract.ToString();
		if( bBuy ) {
			lb_price.text = info._money.ToString();
			TradeInSelClick select = btn_select.GetComponent<TradeInSelClick>();
			select._info = info;
		}
		else {
			// Sell rows show no price.
			lb_price.text = "-";
			TradeOutSelClick select = btn_select.GetComponent<TradeOutSelClick>();
			select._info = info;
		}

		// This is the same handoff as the roster row: any earlier row for this player is destroyed
		// at once, and this object becomes its _item.
		if( info._item != null ){
			UnityEngine.Object.DestroyImmediate( info._item );
		}
		info._item = gameObject;
	}
}
