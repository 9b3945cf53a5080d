/*
 * Shows one scorer line as a name and a minute, e.g. Name(37), or hides the whole object when
 * bVisible is false.
 */
using UnityEngine;

public class MatchRecordGoalViewInfo : MonoBehaviour {
	public UILabel lb_name;

	public void draw(bool bVisible, string name, int time)
	{
		if (bVisible == false)
		{
			gameObject.SetActive(false);
			return;
		}
        gameObject.SetActive(true);
        lb_name.text = name + string.Format( "({0})", time);
	}
}
