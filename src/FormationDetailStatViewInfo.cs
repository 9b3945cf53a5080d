/*
 * Shows two values and sizes a bar to the first value's share of their sum.
 */
using UnityEngine;

public class FormationDetailStatViewInfo : MonoBehaviour {
	public UILabel lb_1;
	public UILabel lb_2;
	public UIScrollBar scrollbar;

	public void draw(int x, int y) {
		lb_1.text = x.ToString();
		lb_2.text = y.ToString();
		
		// A zero sum gives a half bar instead of dividing by zero; values 3 and 1 give 0.75.
		if(x + y == 0) {
			scrollbar.barSize = 0.5f;
		} else {
			scrollbar.barSize = (float)x / (x+y);
		}
	}
}
