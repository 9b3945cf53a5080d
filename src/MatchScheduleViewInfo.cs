/*
 * Fills one schedule row from a MatchInfo and hides the next marker.
 */
using UnityEngine;

public class MatchScheduleViewInfo : MonoBehaviour
{
	public UILabel lb_info;
	public UILabel lb_home;
	public UILabel lb_away;
	public UILabel lb_result;
	public UISprite spr_vs;
	public UISprite spr_next;

	public void draw (MatchInfo info)
	{
		spr_next.cachedGameObject.SetActive (false);
		lb_info.text = info._strKickTime + "  " + info._nRound + "R";
		lb_home.text = info._strHName;
		lb_away.text = info._strAName;
		// The score appears only once _bKick is set; otherwise the row reads VS.
		if (info._bKick) {
			lb_result.text = info._nHomeGoal + " : " + info._nAwayGoal;
		} else {
			lb_result.text = "VS";
		}

		// Links the row back to the data, so code holding the MatchInfo can reach its row.
		info._item = gameObject;
	}
}
