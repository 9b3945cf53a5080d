/*
 * Draws one league table row from _info and highlights the row of the user's own team.
 */
using UnityEngine;

public class LeagueTeamViewInfo : MonoBehaviour {
	
	public TeamInfo		_info;

	public UISprite		spr_bg;
	public UISprite		spr_updown;

	public UILabel		lb_rank;
	public UILabel		lb_rank2;
	public UILabel		lb_team;
	public UILabel		lb_win;
	public UILabel		lb_draw;
	public UILabel		lb_lose;
	public UILabel		lb_gd;
	public UILabel		lb_pts;
	
	public GameObject	btn_select;
	
	public void draw() {
		
		// Rank values up to 3 get the up marker, values of 18 or more get the down marker, and all
		// others hide it.
		if(_info._rank <= 3) {
			spr_updown.cachedGameObject.SetActive(true);
			spr_updown.spriteName = "league_rank_up";
		}
		else
		if(_info._rank >= 18) {
			spr_updown.cachedGameObject.SetActive(true);
			spr_updown.spriteName = "league_rank_down";
		}
		else {
			spr_updown.cachedGameObject.SetActive(false);
		}
		
		lb_rank.text	= _info._rank.ToString();
		lb_team.text	= _info._team;
		lb_win.text		= _info._season_win.ToString();
		lb_draw.text	= _info._season_draw.ToString();
		lb_lose.text	= _info._season_lose.ToString();
		// Goal difference is goals scored minus goals conceded, so 30 and 22 show 8.
		lb_gd.text		= (_info._season_goal - _info._season_goallose).ToString();
		lb_pts.text		= _info._season_point.ToString();

		// Teams are matched by name; the user's team gets a light blue background and all others
		// get white.
		if(_info._team.Equals(UserInfo.Instance.strTeam)) {
			spr_bg.color = new Color(184.0f/255.0f, 214.0f/255.0f, 1.0f);
		}
		else {
			spr_bg.color = new Color(1.0f, 1.0f, 1.0f);
		}
	}
}
