/*
 * Shows two stat values and sizes a bar to the first value's share of their sum.
 */
using UnityEngine;

public class MatchRecordViewInfo : MonoBehaviour {

	public UILabel lb_1;
	public UILabel lb_2;
	
	public UIScrollBar scrollbar;
	public UISprite spr_background;
	public UISprite spr_foreground;

	public void draw(float x, float y) {
		lb_1.text = x.ToString();
		lb_2.text = y.ToString();
		
		// Both values at zero give a half bar; values 6 and 2 give 0.75.
		if(x==0 && y==0) {
			scrollbar.barSize = 0.5f;
		} else {
			scrollbar.barSize = x / (x+y);
		}
	}
}
