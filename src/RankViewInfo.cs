/*
 * Writes one ranking row from _info and highlights the player's own team.
 */
using System;
using UnityEngine;

public class RankViewInfo : MonoBehaviour
{
	public RankInfo _info;

	public UISprite spr_bg;	
	public UILabel lb_rank;
	public UILabel lb_team;
	public UISprite spr_league;
	public UILabel lb_winRate;
	public UILabel lb_win;
	public UILabel lb_reputation;
	public GameObject btn_select;

	public void draw ()
	{
		lb_rank.text = _info._rank.ToString ();
		lb_team.text = _info._team;
		// Appends the league number to the sprite name, e.g. league 2 gives league_grade2.
		spr_league.spriteName = "league_grade" + _info._league;
		lb_winRate.text = _info._winRate + "%";
		// A win count of zero shows a dash.
		if (_info._win == 0) {
			lb_win.text = "-";
		} else {
			lb_win.text = _info._win.ToString (); 
		}
		lb_reputation.text = _info._reputation.ToString ();
		// A row whose team name equals UserInfo's strTeam gets a light blue background; every
		// other row is set back to white.
		if (_info._team.Equals (UserInfo.Instance.strTeam)) {
			spr_bg.color = new Color (0.72156864f, 0.8392157f, 1f); 
		} else {
			spr_bg.color = new Color (1f, 1f, 1f);
		}
	}
}
