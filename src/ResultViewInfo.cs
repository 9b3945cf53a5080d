/*
 * Builds the match result screen from MatchResultInfo.Instance. init sets the round and team
 * names, zeroes both scores and colors each side from the team color table read through GALLERIO.
 * It also clears the seven stat rows and nine goal slots per side. draw later fills the scores and
 * stat rows from two MatchRecordInfo values.
 */
using UnityEngine;

public class ResultViewInfo : MonoBehaviour
{	
	public UILabel lb_round;
	
	public UISprite spr_explainColorH;
	public UISprite spr_explainColorA;
	
	public UISprite spr_colorH;
	public UILabel lb_nameH;
	public UILabel lb_goalH;
	
	public UISprite spr_colorA;
	public UILabel lb_nameA;
	public UILabel lb_goalA;
	
	public GameObject[] child_record;
	public GameObject[] child_goalH;
	public GameObject[] child_goalA;
	
	public void init()
	{
		MatchRecordViewInfo record = null;
		// Reads the shared result object, so the names, round and colors must be set there before
		// init runs.
		MatchResultInfo info = MatchResultInfo.Instance; 
		lb_round.text = info.nRound + " ROUND";
		lb_nameH.text = info.strHome;
		lb_goalH.text = "0";
		lb_nameA.text = info.strAway;
		lb_goalA.text = "0";
		
		float R = 0f;
		float G = 0f;
		float B = 0f;		
		
		// 팀 색상 테이블		
		for(int i=0; i<GALLERIO.getJsonArrayCount("team_color", DataMgr.Instance.strDicTeamColor); i++)
		{
			// Every table row is checked against both colors; the row whose idx equals the home
			// color sets the home sprites, name color, and each stat row's foreground and first
			// label.
			int nColorHidx = info.nHomeColor;
			int TeamIdx = GALLERIO.getJsonArrayInt("idx", i);
			
			// Home Team Color
			if(nColorHidx == TeamIdx)
			{
				spr_colorH.spriteName = GALLERIO.getJsonArrayStr("img", i);
				spr_explainColorH.spriteName = GALLERIO.getJsonArrayStr("img", i);
				
				
				// Set Font Color
				R = GALLERIO.getJsonArrayInt("tred", i);
				G = GALLERIO.getJsonArrayInt("tgreen", i);
				B = GALLERIO.getJsonArrayInt("tblue", i);
				// Table components run 0 to 255 and are scaled to 0 to 1, e.g. 255 becomes 1.0 and
				// 51 becomes 0.2.
				Color colorText = new Color((R/255f), (G/255f), (B/255f));
				lb_nameH.color = colorText;
				
				
				// Set BG Color
				R = GALLERIO.getJsonArrayInt("bred", i);
				G = GALLERIO.getJsonArrayInt("bgreen", i);
				B = GALLERIO.getJsonArrayInt("bblue", i);
				Color colorBG = new Color((R/255f), (G/255f), (B/255f));

				// Set Match History
				for(int j=0; j<7; j++)
				{
					record = child_record[j].GetComponent<MatchRecordViewInfo>();
					
					record.spr_foreground.color = colorBG;
					record.lb_1.color = colorText;
				}
			}	
			
			
			// Away Team Color
			// 홈팀과 어웨이팀 색상이 겹쳤을 때
			nColorHidx = info.nAwayColor;
			// When both sides share a color, random rows are drawn until the away color differs.
			// The new value is written back to MatchResultInfo, so the rows that follow compare
			// against it.
			if(info.nHomeColor == nColorHidx)
			{
				while(nColorHidx == info.nHomeColor)
				{
					int nCount = GALLERIO.getJsonArrayCount("team_color", DataMgr.Instance.strDicTeamColor);
					nColorHidx = GALLERIO.getJsonArrayInt("idx", Random.Range(0, nCount));
					info.nAwayColor = nColorHidx;
				}
			}
			
			// The away side colors each stat row's background and second label, so the two teams
			// fill opposite halves.
			if(nColorHidx == TeamIdx)
			{
				spr_colorA.spriteName = GALLERIO.getJsonArrayStr("img", i);
				spr_explainColorA.spriteName = GALLERIO.getJsonArrayStr("img", i);
				
				
				// Set Font Color
				R = GALLERIO.getJsonArrayInt("tred", i);
				G = GALLERIO.getJsonArrayInt("tgreen", i);
				B = GALLERIO.getJsonArrayInt("tblue", i);
				Color colorText = new Color((R/255f), (G/255f), (B/255f));
				lb_nameA.color = colorText;

				

				
				// Set BG Color
				R = GALLERIO.getJsonArrayInt("bred", i);
				G = GALLERIO.getJsonArrayInt("bgreen", i);
				B = GALLERIO.getJsonArrayInt("bblue", i);
				Color colorBG = new Color((R/255f), (G/255f), (B/255f));
								
				// Set Match History
				for(int j=0; j<7; j++)
				{
					record = child_record[j].GetComponent<MatchRecordViewInfo>();	
					record.spr_background.color = colorBG;
					record.lb_2.color = colorText;
				}
				
			}
		}
		
		// Stat rows start at zero until draw supplies the counts; child_record needs at least 7
		// entries and each goal array at least 9.
		for(int i=0; i<7; i++)
		{
			record = child_record[i].GetComponent<MatchRecordViewInfo>();
			record.draw(0.0f, 0.0f);
		}
		
		MatchRecordGoalViewInfo goal;
		for(int i=0; i<9; i++)
		{
			goal = child_goalH[i].GetComponent<MatchRecordGoalViewInfo>();
			goal.draw(false, string.Empty, 0);
			
			goal = child_goalA[i].GetComponent<MatchRecordGoalViewInfo>();
			goal.draw(false, string.Empty, 0);
		}
	}

	/// <summary>
	/// Each score label takes nH_goal from its own record, so each MatchRecordInfo holds one side.
	/// Rows 0 to 6 show shots, shots on target, free kicks, corners, crosses, pass rate and fouls.
	/// </summary>
	public void draw(MatchRecordInfo recordH, MatchRecordInfo recordA)
	{
		lb_goalH.text = recordH.nH_goal.ToString();
		lb_goalA.text = recordA.nH_goal.ToString();
		
		MatchRecordViewInfo child = child_record[0].GetComponent<MatchRecordViewInfo>();
		child.draw(recordH.nH_shots, recordA.nH_shots);
		
		child = child_record[1].GetComponent<MatchRecordViewInfo>();
		child.draw(recordH.nH_shotsTarget, recordA.nH_shotsTarget);
		
		child = child_record[2].GetComponent<MatchRecordViewInfo>();
		child.draw(recordH.nH_freekicks, recordA.nH_freekicks);
		
		child = child_record[3].GetComponent<MatchRecordViewInfo>();
		child.draw(recordH.nH_corners, recordA.nH_corners);
		
		child = child_record[4].GetComponent<MatchRecordViewInfo>();
		child.draw(recordH.nH_cross, recordA.nH_cross);
		
		child = child_record[5].GetComponent<MatchRecordViewInfo>();		
		// Pass rate is completed passes as a percentage of the total, truncated: 180 of 240 gives
		// 75. A percent sign is then appended to both labels.
		child.draw((int)((recordH.nH_pass*100f)/recordH.nH_passTotal), (int)((recordA.nH_pass*100f)/recordA.nH_passTotal));
		child.lb_1.text += "%";
		child.lb_2.text += "%";
		
		child = child_record[6].GetComponent<MatchRecordViewInfo>();
		child.draw(recordH.nH_foul, recordA.nH_foul);
		
		child = child_record[7].GetComponent<MatchRecordViewInfo>();
	}
}
