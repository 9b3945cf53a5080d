/*
 * Simulates a match score from squad strengths and reports it to the server through AppDelegate's
 * JSON request builder. matchResultComplete turns the home and away lists into
 * attack-minus-defence totals and rolls 18 chances per side through goalInCheck. It then caps and
 * clamps the score and calls setGoalRecord and setASRecord for each side to fill scorer and
 * assister indexes. The helpers share the scratch fields list and info and the output lists
 * listGoal and listAS, so one side's lists must be read before the other side's are built.
 * Instance gives every caller the same object.
 */
using System.Collections.Generic;
using UnityEngine;

public class MatchResultInfo
{
	/// <summary>
	/// Squads for each side; every player adds to the strength totals, and the first entry seeds
	/// the scorer search, so a list must not be empty when its goals are recorded.
	/// </summary>
	public List<PlayerInfo> arrHomeList = new List<PlayerInfo>(11);
	public List<PlayerInfo> arrAwayList = new List<PlayerInfo>(11);
	/// <summary>
	/// Scorer and assister indexes for whichever side setGoalRecord and setASRecord handled last;
	/// each of those calls clears its list first.
	/// </summary>
	public List<int> listGoal = new List<int>();
	public List<int> listAS = new List<int>();
	public List<int> listGoal_away = new List<int>();
	public List<int> listAS_away = new List<int>();
	
	public int GAME_MODE;
	public int nGameIdx;
	
	public int nLeague;
	public int nGroup;
	public int nRound;
	public int nHomeNum, nAwayNum;
	public int nHomeidx, nAwayidx;
	
	/// <summary>
	/// Score used as is in mode 1, replacing the simulated one.
	/// </summary>
	public int nMyGoalH, nMyGoalA;
	
	public int nHomeFormation;
	public int nAwayFormation;
	
	public string strHome, strAway;
	public int nHomeColor = 1, nAwayColor = 1;
	
	/// <summary>
	/// Scratch fields that every total and record helper overwrites, so their values between calls
	/// mean nothing.
	/// </summary>
	PlayerInfo info;
	List<PlayerInfo> list;
	
	public List<FormationInfo2> arrHomeFormation = new List<FormationInfo2>(11);
	public List<FormationInfo2> arrAwayFormation = new List<FormationInfo2>(11);
	
	static MatchResultInfo _instance = null;
	/// <summary>
	/// Created on first read; every caller then shares this one object and its lists.
	/// </summary>
	public static MatchResultInfo Instance
	{
        get
        {
            if (_instance == null)
            {
                _instance = new MatchResultInfo();
            }
            return _instance;
        }
    }
    
    /// <summary>
    /// Per-side copies of scorers and assisters, filled only in mode 3, because listGoal and listAS
    /// are overwritten when the away side is recorded.
    /// </summary>
    public List<int> listVsGoal = new List<int>();
	public List<int> listVsAS = new List<int>();
	public List<int> listVsGoal_away = new List<int>();
	public List<int> listVsAS_away = new List<int>();
	
	public int vs_win = 0;
	public int vs_draw = 0;
	public int vs_lose = 0;
	
	public void matchResultComplete(int nMatchWay)
	{
		// Mode 1 sends CMD_MY_MATCH_RESULT with the preset score, 2 sends CMD_OTHER_MATCH_RESULT
		// and 3 sends CMD_VS_RESULT.
		GAME_MODE = nMatchWay;
		
		AppDelegate app = AppDelegate.Instance;
		int nResultHGoal = 0, nResultAGoal = 0;
		
		bool home = true;
		bool away = false;
		
		// Each side's strength is its summed attack less the opponent's defence and keeper; e.g.
		// attack 700, defence 450 and keeper 50 give 200.
		int total_home = (getTotalAttack(home)-getTotalDefence(away)-getTotalKeeper(away));
		int total_away = (getTotalAttack(away)-getTotalDefence(home)-getTotalKeeper(home));
		
		// Home advantage: 200 becomes 230; the cast truncates, and a negative total grows more
		// negative, e.g. -100 becomes -115.
		total_home = (int)(total_home * 1.15);
		
		for(int i=0; i<18; i++)
		{
			if(goalInCheck(total_home))
			{
				nResultHGoal++;
			}
			
			if(goalInCheck(total_away))
			{
				nResultAGoal++;
			}
		}
		
		// Goals above 7 are taken off the other side: home 9, away 3 gives 7 and 1. The away check
		// then runs on the adjusted value, and negatives are clamped to 0 after both checks.
		if(nResultHGoal > 7)
		{
			nResultAGoal-=nResultHGoal-7;
			nResultHGoal = 7;
		}
		
		if(nResultAGoal > 7)
		{
			nResultHGoal-=nResultAGoal-7;
			nResultAGoal = 7;
		}
		
		if(nResultHGoal < 0)
			nResultHGoal = 0;
		

		if(nResultAGoal < 0)
			nResultAGoal = 0;
		
		if(GAME_MODE==1)
		{
			nResultHGoal = nMyGoalH;
			nResultAGoal = nMyGoalA;
		}
		
		// The header must be written before the addJson calls below, and the request is sent only
		// after every scorer and assister field has been added.
		if(GAME_MODE==1)
		{
			app.defaultJsonHeader(Def.CMD_MY_MATCH_RESULT);
			app.addJson("gameidx", nGameIdx);
			app.addJson("home", nHomeNum);
			app.addJson("away", nAwayNum);
			app.addJson("homeidx", nHomeidx);
			app.addJson("awayidx", nAwayidx);
			app.addJson("hgoal", nResultHGoal);
			app.addJson("agoal", nResultAGoal);
		}
		else if(GAME_MODE==2)
		{
			app.defaultJsonHeader(Def.CMD_OTHER_MATCH_RESULT);
			app.addJson("gameidx", nGameIdx);
			app.addJson("home", nHomeidx);
			app.addJson("away", nAwayidx);
			app.addJson("hgoal", nResultHGoal);
			app.addJson("agoal", nResultAGoal);
		}
		else if(GAME_MODE==3)
		{
			app.defaultJsonHeader(Def.CMD_VS_RESULT);
			app.addJson("homeidx", nHomeidx);
			app.addJson("awayidx", nAwayidx);
			app.addJson("hgoal", nResultHGoal);
			app.addJson("agoal", nResultAGoal);
		}
			
		// Order matters: setASRecord reads listGoal, so each side's goals are recorded before its
		// assists, and the home lists are written out before setGoalRecord(false) clears them.
		// Keys are numbered from 1, e.g. hgoalidx1, hgoalidx2.
		setGoalRecord(true, nResultHGoal);
		for(int i=0; i<listGoal.Count; i++)
		{
			app.addJson("hgoalidx"+(i+1), listGoal[i]);
		}
		
		setASRecord(true, nResultHGoal);
		for(int i=0; i<listAS.Count; i++)
		{
			app.addJson("hasidx"+(i+1), listAS[i]);
		}
		
		setGoalRecord(false, nResultAGoal);
		for(int i=0; i<listGoal.Count; i++)
		{
			app.addJson("agoalidx"+(i+1), listGoal[i]);
		}
		
		setASRecord(false, nResultAGoal);
		for(int i=0; i<listAS.Count; i++)
		{
			app.addJson("aasidx"+(i+1), listAS[i]);
		}
		
		if(GAME_MODE==1)
		{
			app.send(Def.CMD_MY_MATCH_RESULT, null, true);
		}
		else if(GAME_MODE==2)
		{
			app.send(Def.CMD_OTHER_MATCH_RESULT, null, true);
		}
		else if(GAME_MODE==3)
		{
			app.send(Def.CMD_VS_RESULT, null, true);
			// listGoal holds the away scorers at this point, so mode 3 restores the home scorers
			// from the saved list. These are new lists, so later Clear calls on listVsGoal leave
			// them alone.
			listGoal = new List<int>(listVsGoal);
			listGoal_away = new List<int>(listVsGoal_away);
		}
	}
	
	/// <summary>
	/// Random.Range on ints excludes the upper bound, so nValue is 1 to 9999 and the chance is
	/// about nCheck in 9999. Thresholds double from 40 up to 1280, then rise by 640 per band to
	/// 3200 above 400. E.g. total 230 gives 1920, about 19 percent per roll, or roughly 3.5 goals
	/// over 18 rolls.
	/// </summary>
	public bool goalInCheck(int total)
	{
		int nValue = Random.Range(1, 10000);
		int nCheck = 0;

		if(400 < total)
			nCheck = 3200;
		else if(300 < total)
			nCheck = 2560;
		else if(200 < total)
			nCheck = 1920;
		else if(100 < total)
			nCheck = 1280;
		else if(0 < total)
			nCheck = 640;
		else if(-100 < total)
			nCheck = 320;
		else if(-200 < total)
			nCheck = 160;
		else if(-300 < total)
			nCheck = 80;
		else
			nCheck = 40;
		

		if(nValue <= nCheck)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Sums each player's attack scaled by condition as a percentage, truncated per player: attack
	/// 80 at condition 90 adds 72. An empty list gives 0.
	/// </summary>
	public int getTotalAttack(bool bHome)
	{
		int total = 0;
		
		if(bHome)
			list = arrHomeList;
		else 
			list = arrAwayList;
		
		for(int i=0; i<list.Count; i++)
		{
			info = list[i];
			total += ((int)(info._stat.getAttack()*0.01*info._condition));
		}
		
		return total;
	}
	
	/// <summary>
	/// Same per-player scaling as getTotalAttack, applied to getDefence.
	/// </summary>
	public int getTotalDefence(bool bHome)
	{
		int total = 0;
		
		if(bHome)
			list = arrHomeList;
		else 
			list = arrAwayList;
		
		for(int i=0; i<list.Count; i++)
		{
			info = list[i];
			total += ((int)(info._stat.getDefence()*0.01*info._condition));
		}
		
		return total;
	}
	
	/// <summary>
	/// Only players with _formation 1 count, and the value is assigned rather than added, so the
	/// last such player in the list sets the result; with none it stays 0.
	/// </summary>
	public int getTotalKeeper(bool bHome)
	{
		int total = 0;
		
		if(bHome)
			list = arrHomeList;
		else 
			list = arrAwayList;
		
		for(int i=0; i<list.Count; i++)
		{
			info = list[i];
			if(info._formation==1)
				total = ((int)(info._stat.getKeeper()*0.01*info._condition));
		}
		
		return total;
	}
	
	/// <summary>
	/// For each goal, picks the player with the highest getAttackBonus for his main position. The
	/// search starts from the previous pick and replaces it only on a strictly higher value, so
	/// ties keep the earlier player. list[0] needs a non-empty list even when goal is 0.
	/// </summary>
	public void setGoalRecord(bool bHome, int goal)
	{
		listGoal.Clear();
		if(bHome)
			listVsGoal.Clear();
		else
			listVsGoal_away.Clear();
		
		if(bHome)
			list = arrHomeList;
		else 
			list = arrAwayList;
		
		PlayerInfo temp 	= list[0];
		int next_attack 	= 0;
		int next_temp_attack 	= 0;
		
		for(int i=0; i<goal; i++){
			next_attack = temp._stat.getAttackBonus(temp._pos_main);
			
			for(int j=0; j<list.Count; j++)
			{
				info = list[j];
				if(temp == info)
					continue;

				next_temp_attack = info._stat.getAttackBonus(info._pos_main);
				
				if(next_attack < next_temp_attack)
				{
					temp = info;
					next_attack = temp._stat.getAttackBonus(temp._pos_main);
				}
			}
			
			listGoal.Add(temp._idx);
			
			if(GAME_MODE==3)
			{
				if(bHome)
					listVsGoal.Add(temp._idx);
				else	
					listVsGoal_away.Add(temp._idx);
			}
		}
	}
	
	/// <summary>
	/// For goal i, credits the first randomly drawn player whose index differs from listGoal[i]. If
	/// every draw hits the scorer, that goal gets no assist, so listAS can be shorter than AS.
	/// listGoal must hold at least AS entries for the same side, so this runs right after
	/// setGoalRecord.
	/// </summary>
	public void setASRecord(bool bHome, int AS)
	{
		listAS.Clear();
		if(bHome)
			listVsAS.Clear();
		else
			listVsAS_away.Clear();
		
		if(bHome)
			list = arrHomeList;
		else 
			list = arrAwayList;
		
		for(int i=0; i<AS; i++)
		{
			// The j loop only limits the number of draws to list.Count; j itself is not used.
			for(int j=list.Count-1; j>=0; j--)
			{
				int nNum = Random.Range(0, list.Count);
				info = list[nNum];
				if(info._idx != listGoal[i])
				{
					listAS.Add(info._idx);
					
					if(GAME_MODE==3)
					{
						if(bHome)
							listVsAS.Add(info._idx);
						else
							listVsAS_away.Add(info._idx);
					}
					
					break;
				}
			}
		}
	}
}
