/*
 * Fills one roster row from a PlayerInfo and binds the row to that player; bMine decides which
 * click component receives the player.
 */
using UnityEngine;

public class TeamPlayerViewInfo : MonoBehaviour {
	public UISprite spr_bg;
	public UISprite spr_grade;
	public UILabel lb_poten;
	public UILabel lb_pos;
	public UILabel lb_name;
	public UILabel lb_age;
	public UILabel lb_day;
	public UILabel lb_match;
	public UIButton btn_select;
	
	public void draw(PlayerInfo info, bool bMine) {
		lb_poten.text = "-" + info._grade;
		lb_pos.text = info.getPositionName(true);
		lb_name.text = info._name;
		lb_age.text = info._age.ToString();
		lb_day.text = info._contract.ToString();
		if( info._contract == 1 ){
			lb_day.color = new Color(191.0f / 255.0f, 50.0f / 255.0f, 41.0f / 255.0f);
		}
		// The match count shown is the season matches and the versus matches added together.
		lb_match.text = (info._record.season_match + info._record.vs_match).ToString();
		spr_grade.width = info.getGradeWidthSize();
		
		if( bMine ) {
			PlayerSelectClick select = btn_select.GetComponent<PlayerSelectClick>();
			select._info = info;
		}
		else {
			TeamPlayerSelectClick select = btn_select.GetComponent<TeamPlayerSelectClick>();
			select._info = info;
		}

		// Any row already bound to this player is destroyed before this one claims it, so a player
		// keeps a single row object.
		if( info._item != null ){
			UnityEngine.Object.DestroyImmediate( info._item );
		}
		info._item = gameObject;
		
		// Players with a formation slot above 0 get a white background, and all others are dimmed
		// to grey.
		if( info._formation > 0 ) {
			spr_bg.color = new Color(1.0f, 1.0f, 1.0f);
		}
		else{
			spr_bg.color = new Color(180.0f/255.0f, 180.0f/255.0f, 180.0f/255.0f);
		}
	}
}
