/*
 * Draws one shop grid cell from its ShopInfo, using the index range to choose between a cash
 * count, a gold count and a star bar.
 */
using UnityEngine;

public class ShopViewInfo : MonoBehaviour {
	
	public ShopInfo _info;
	
	public UISprite sprSelect;
	public UISprite sprImage;
	public UISprite sprStar;
	public UISprite sprStarBg;
	public UILabel lb_title;
	public UILabel lb_count;
		
	public void draw() {
		lb_title.text = _info._title;
		// The star background is hidden first, so a reused cell shows it only when the star branch
		// runs.
		sprStarBg.gameObject.SetActive(false);
		if( _info._idx >= 1000 && _info._idx < 2000 ) {
			lb_count.text = _info._count_cash.ToString("#,#0") + " C";
			lb_count.color = new Color(1.0f, 244.0f / 255.0f, 78.0f / 255.0f); //FFF44E
		}
		else if( _info._idx >= 2000 && _info._idx < 3000 ) {
			lb_count.text = _info._count_gold.ToString("#,#0") + " M";
			lb_count.color = new Color(188.0f / 255.0f, 1.0f, 110.0f / 255.0f);	//BCFF6E
		}
		else{
			lb_count.text = string.Empty;
    		 sprStarBg.gameObject.SetActive(true);
			// Each step of idx % 1000 adds 18 pixels, so index 3004 gives a width of 72.
			sprStar.width = (_info._idx % 1000 ) * 18;
		}
	}
}
