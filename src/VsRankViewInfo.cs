/*
 * Draws one versus ranking row from its RankInfo: the rank, the team, the league badge and the
 * win, draw and loss counts with localized suffixes.
 */
using UnityEngine;

public class VsRankViewInfo : MonoBehaviour {
	public RankInfo _info;
	
	public UISprite spr_bg;
	public UILabel lb_rank;
	public UILabel lb_team;
	public UISprite spr_league;
	public UILabel lb_win;
	public UILabel lb_draw;
	public UILabel lb_lose;
	
	public GameObject btn_select;
	
	public void draw() {
		lb_rank.text = _info._rank.ToString();
		lb_team.text = _info._team;
		spr_league.spriteName = "league_grade" + _info._league;
		lb_win.text = _info._vs_win.ToString() + AppDelegate.Instance.localStr("승");
		lb_draw.text = _info._vs_draw.ToString() + AppDelegate.Instance.localStr("무");
		lb_lose.text = _info._vs_lose.ToString() + AppDelegate.Instance.localStr("패");
		
		// The user's own team, matched by exact team name, gets a light blue background, and every
		// other row is reset to white.
		if( _info._team.Equals(UserInfo.Instance.strTeam)){
			spr_bg.color = new Color(184.0f/255.0f, 214.0f/255.0f, 255.0f/255.0f);
		}
		else {
			spr_bg.color = new Color(1.0f, 1.0f, 1.0f);
		}
	}
}
