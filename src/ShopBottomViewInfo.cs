/*
 * Fills the bottom detail panel for one shop item: the title, the content and the price label. The
 * price format depends on the item index, the platform identifier and the language. For index 3000
 * and up it also sets whether the buy button is visible.
 */
using UnityEngine;

public class ShopBottomViewInfo : MonoBehaviour {
	
	public UILabel lb_title;
	public UILabel lb_content;
	public UILabel lb_price;
	public UIButton btn_buy;
	
	public void draw(ShopInfo info){
		AppDelegate app = AppDelegate.Instance;
		
		lb_title.text = info._title;
		lb_content.text = info._content;
		if( info._idx >= 2000 && info._idx < 3000 ){
			lb_price.text = info._price.ToString("#,#0") + "C";
		}
		else{
			if( app.APP_IDENTIFIER == JWNetworkUserConfig.APPLE_IDENTIFIER ){
				// The integer division runs before the float conversion, so a price of 3300
				// becomes 3; the "#,#0" format then adds thousands separators.
				float price = info._price / 1000;
				lb_price.text = app.localStr("(약)") + " " + price.ToString("#,#0") + "$";
			}
			else{
				if( app.nLang == Def.LANG_KR ) {
					lb_price.text = app.localStr("(약)") + " " + info._price.ToString("#,#0") + app.localStr("원");
				}
				else{
					float price = info._price / 1000;
					lb_price.text = app.localStr("(약)") + " " + price.ToString("#,#0") + app.localStr("원");
				}
			}
		}
		
		// Only the next level can be bought: with nGround_Level 2, index 3003 shows the button and
		// 3004 hides it; below 3000 the button's state is left as it was.
		if( info._idx >= 3000 ){
			int grade = UserInfo.Instance.nGround_Level;
			if( grade + 1 == info._idx - 3000 ){
				btn_buy.gameObject.SetActive(true);
			}
			else{
				btn_buy.gameObject.SetActive(false);
			}
		}
	}
}
