/*
 * Shows one team history card. It starts hidden, and draw makes it visible and copies a
 * TeamHistoryInfo onto its labels and sprites: name, date, localized reputation and play count
 * text, scout level, nine record counters, league badge and stadium level.
 */
using UnityEngine;

public class TeamHistoryViewInfo : MonoBehaviour {
	public UISprite spr_league;
	public UILabel lb_name;
	public UILabel lb_date;
	public UILabel lb_reputation;
	public UILabel lb_scout;
	public UILabel lb_playcount;
	public UILabel lb_record1;
	public UILabel lb_record2;
	public UILabel lb_record3;
	public UILabel lb_record4;
	public UILabel lb_record5;
	public UILabel lb_record6;
	public UILabel lb_record7;
	public UILabel lb_record8;
	public UILabel lb_record9;
	
	public UISprite spr_ground;
	public UISprite spr_star;
	public UILabel lb_ground;
	
	void Awake(){
		// The card is hidden on load so it stays invisible until draw is called with data.
		gameObject.SetActive(false);
	}
	
	public void draw( TeamHistoryInfo info ){
		gameObject.SetActive(true);
		
		lb_name.text = info.strTeam;
		lb_date.text = info.strDate;
		lb_reputation.text = info.getReputation();
		lb_scout.text = "Lv." + info.nScout;
		lb_playcount.text = info.getPlayCount();
		
		// Each record label shows "-" in place of 0. The labels do not follow the field order:
		// lb_record7 shows MVPs, lb_record8 shows goals and lb_record9 shows wins.
		if( info.nRecordMatchGoal == 0 ) {
			lb_record1.text = "-";
		}
		else {
			lb_record1.text = info.nRecordMatchGoal.ToString();
		}
		if( info.nRecordMatchLose == 0 ) {
			lb_record2.text = "-";
		}
		else {
			lb_record2.text = info.nRecordMatchLose.ToString();
		}
		if( info.nRecordImport == 0 ) {
			lb_record3.text = "-";
		}
		else {
			lb_record3.text = info.nRecordImport.ToString();
		}
		if( info.nRecordExport == 0 ) {
			lb_record4.text = "-";
		}
		else {
			lb_record4.text = info.nRecordExport.ToString();
		}
		if( info.nRecordImportMoney == 0 ) {
			lb_record5.text = "-";
		}
		else {
			lb_record5.text = info.nRecordImportMoney.ToString();
		}
		if( info.nRecordExportMoney == 0 ) {
			lb_record6.text = "-";
		}
		else {
			lb_record6.text = info.nRecordExportMoney.ToString();
		}
		if( info.nRecordMvp == 0 ) {
			lb_record7.text = "-";
		}
		else {
			lb_record7.text = info.nRecordMvp.ToString();
		}
		if( info.nRecordGoal == 0 ) {
			lb_record8.text = "-";
		}
		else {
			lb_record8.text = info.nRecordGoal.ToString();
		}
		if( info.nRecordWin == 0 ) {
			lb_record9.text = "-";
		}
		else {
			lb_record9.text = info.nRecordWin.ToString();
		}
		spr_league.spriteName = "league_grade" + info.nLeague;
		
		spr_ground.spriteName = "stadium" + info.nGround;
		// The bar is 18 pixels per stadium level, so level 3 draws a 54 pixel star bar.
		spr_star.width = info.nGround * 18;
		lb_ground.text = info.nGround.ToString();
	}
}
