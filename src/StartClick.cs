/*
 * Starts and plays out a simulated match display when clicked. OnClick checks MatchMgr's bStart so
 * the match starts only once. It builds home and away MatchRecordInfo objects whose goal minutes
 * are rolled to match the goal counts already in MatchResultInfo, then starts two coroutines.
 * crtStartMatch advances a match clock and produces goals and random statistics, while
 * crtExplainMatch keeps changing the commentary line. The two share bExplain, which
 * crtExplainChange clears during a goal to pause commentary. At full time the end panel receives
 * the teams and the final score.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.SceneManagement;

public class StartClick : MonoBehaviour {
	private MatchMgr	mgr;
	private GameExplainViewInfo	explain;
	private MatchResultInfo		matchResultInfo;
	private MatchRecordInfo	recordH;
	private MatchRecordInfo recordA;
    public UISprite spr_ball;


    private int 	nLossTime 	= 0;
	private float	fTime		= 0;
	/// <summary>
	/// Working copies of the goal minutes; each entry is removed once its minute has passed.
	/// </summary>
	private List<int> listTimeH	= null;
	private List<int> listTimeA	= null;
	/// <summary>
	/// Every formation slot of both teams, used to choose where the ball sprite sits.
	/// </summary>
	private List<FormationInfo2>	ball_owner;
    private Vector3 originVec;
	private bool	bExplain	= true;

    void Awake()
    {
        // The x recorded here is restored on each enable, which undoes the 500-unit shifts made on
        // disable and on click.
        originVec = this.gameObject.transform.localPosition;
    }
    void OnEnable()
    {
        this.gameObject.SetActive(true);
        Vector3 vec = this.gameObject.transform.localPosition;
        vec.x = originVec.x;
        this.gameObject.transform.localPosition = vec;
    }
    void OnDisable()
    {
        Vector3 vec = this.gameObject.transform.localPosition;
        vec.x -= 500;
        this.gameObject.transform.localPosition = vec;
    }
	void OnClick()
	{
        mgr = MatchMgr.Instance;

        if (mgr.bStart)
		{
			return;
		}

        SoundManager.Instance.PlayBGM("game");
        explain = mgr.explainView.GetComponent<GameExplainViewInfo>();
        explain.lb_explain.text = AppDelegate.Instance.localStr("경기가 시작됩니다.");

        mgr.bStart = true;
        Vector3 vec = this.gameObject.transform.localPosition;
        vec.x -= 500;
        this.gameObject.transform.localPosition = vec;

        matchResultInfo = MatchResultInfo.Instance;

        recordH = new MatchRecordInfo();
		recordH.init();
        recordH.setGoalTime(matchResultInfo.listGoal.Count);
        recordA = new MatchRecordInfo();
		recordA.init();
        recordA.setGoalTime(matchResultInfo.listGoal_away.Count);

        // These are copies, so removing passed entries leaves the records' own lists unchanged.
        listTimeH = new List<int>(recordH.listHGoalTime);
		listTimeA = new List<int>(recordA.listHGoalTime);
		fTime = 0;

        // Stoppage time of 1 to 4 minutes; the clock runs until 90 plus this many minutes.
        nLossTime = Random.Range(1, 5);
        // ball_owner refers to the same list as arrHomeFormation, so the away slots are appended
        // to that list as well.
        ball_owner = matchResultInfo.arrHomeFormation;
        for (int i = 0; i < matchResultInfo.arrAwayFormation.Count; i++)
        {
            ball_owner.Add(matchResultInfo.arrAwayFormation[i]);
        }
        StartCoroutine(crtStartMatch());
        bExplain = true;
        StartCoroutine(crtExplainMatch());
    }
    IEnumerator crtExplainChange()
    {
        bExplain = false;
        yield return new WaitForSeconds(1.2f);
        bExplain = true;
        StartCoroutine(crtExplainMatch());
    }

    /// <summary>
    /// Every 1.2 s shows a random home or away line until bExplain is cleared, and it exits only
    /// after its current wait.
    /// </summary>
    IEnumerator crtExplainMatch()
	{
		while(bExplain)
		{
			if (Random.Range(0, 2) == 0) {
				explain.draw(true, matchResultInfo.nHomeColor);
			}
			else
			{
				explain.draw(false, matchResultInfo.nAwayColor);
			}
			yield return new WaitForSeconds(1.2f);
		}
	}

	IEnumerator crtStartMatch()
	{
		int min = 0;
		int sec = 0;
		// fTime is in seconds; with nLossTime 3 the loop ends once fTime reaches 5580.
		while (fTime < (90+nLossTime) * 60)
        {
			min = (int)(fTime / 60);
			sec = (int)(fTime % 60);
			// The format 0,0 pads seconds to two digits, so fTime 125 shows 2:05.
			mgr.lb_timer.text = (min + ":" + sec.ToString("0,0"));

            int ranId = Random.Range(0, ball_owner.Count);
            FormationInfo2 info = ball_owner[ranId];
            spr_ball.transform.localPosition = info._item.transform.localPosition;

            bool bGoal = false;
			// Minutes are sorted ascending, so the backward scan reaches the latest passed goal
			// minute first. Each passed entry counts a shot, a shot on target and a goal, and the
			// scorer comes from listGoal in goal order, not from the minute. The break lets at
			// most one goal per side fire each tick. An entry with no matching player is removed
			// without any commentary.
			for (int i = listTimeH.Count - 1; i >= 0; i--) {
				int time = listTimeH[i];
				if(time <= min) {
                    recordH.nH_shots++;
					recordH.nH_shotsTarget++;
					recordH.nH_goal++;
					int player_idx = matchResultInfo.listGoal[recordH.nH_goal-1];
					for(int j=0; j<matchResultInfo.arrHomeList.Count; j++) {
						PlayerInfo player = matchResultInfo.arrHomeList[j];
						if(player._idx == player_idx) {
							explain.drawGoal(true, player._name, matchResultInfo.nHomeColor);
							drawGoalLabel(true, recordH.nH_goal, player._name, time);
							bGoal = true;

                            for (int k = 0; k < ball_owner.Count; k++)
                            {
                                info = ball_owner[k];
                                if (info._info._idx == player_idx)
                                {
                                    spr_ball.transform.localPosition = info._item.transform.localPosition;
                                    break;
                                }
                            }

                            // Holds the clock for 1.2 s while commentary pauses, then restarts the
                            // commentary loop.
                            yield return StartCoroutine(crtExplainChange());
                            break;
						}
					}
						
					listTimeH.RemoveAt(i);
					if(bGoal == true) {
						break;
					}
				}
			}

			bGoal = false;
			for (int i = listTimeA.Count - 1; i >= 0; i--) {
				int time = listTimeA[i];
				if(time <= min) {
                    recordA.nH_shots++;
					recordA.nH_shotsTarget++;
					recordA.nH_goal++;
					int player_idx = matchResultInfo.listGoal_away[recordA.nH_goal-1];
					for(int j=0; j<matchResultInfo.arrAwayList.Count; j++) {
						PlayerInfo player = matchResultInfo.arrAwayList[j];
						if(player._idx == player_idx) {
							explain.drawGoal(false, player._name, matchResultInfo.nAwayColor);
							bGoal = true;
							drawGoalLabel(false, recordA.nH_goal, player._name, time);

                            for (int k = 0; k < ball_owner.Count; k++)
                            {
                                info = ball_owner[k];
                                if (info._info._idx == player_idx)
                                {
                                    spr_ball.transform.localPosition = info._item.transform.localPosition;
                                    break;
                                }
                            }

                            yield return StartCoroutine(crtExplainChange());
							break;
						}
					}
					listTimeA.RemoveAt(i);
					if(bGoal == true) {
						break;
					}
				}
			}
			
			// Random.Range(1, 100) gives 1–99. Values 1–20 add a shot (1–5 also on target), 21–24
			// a corner, 25–27 a free kick and 28–30 a cross; above 30 nothing happens. A roll of
			// 22, for example, adds a corner.
			int ran = Random.Range(1, 100);
			if (ran <= 30) 
            {
                if (ran <= 20)
				{
					recordH.nH_shots++;
					if(ran <= 5) {
						recordH.nH_shotsTarget++;
					}
				}
				else
				if(ran <= 24) {
					recordH.nH_corners++;
				}
				else
				if(ran <= 27) {
					recordH.nH_freekicks++;
				}
				else
				if(ran <= 30) {
					recordH.nH_cross++;
				}
			}

			// The away side uses the same odds.
			ran = Random.Range(1, 100);
			if (ran <= 30) {
                if (ran <= 20)
				{
					recordA.nH_shots++;
					if(ran <= 5) {
						recordA.nH_shotsTarget++;
					}
				}
				else
				if(ran <= 24) {
					recordA.nH_corners++;
				}
				else
				if(ran <= 27) {
					recordA.nH_freekicks++;
				}
				else
				if(ran <= 30) {
					recordA.nH_cross++;
				}
			}
			// Each side commits a foul on 15 of the 99 possible values.
			if (Random.Range(1, 100) <= 15) {
                recordH.nH_foul++;
			}
			if (Random.Range(1, 100) <= 15) {
                recordA.nH_foul++;
			}

			// A coin flip picks which side makes 1–9 passes; a roll of 0–80 out of 0–99 counts all
			// of them as completed.
			ran = Random.Range(0, 2);
			int passCount = Random.Range(1, 10);
			if (ran == 0) {	// pass
                recordH.nH_passTotal	+= passCount;
				ran = Random.Range(0, 100);
				if(ran <= 80) {
					recordH.nH_pass += passCount;
				}
			}
			else {
                recordA.nH_passTotal	+= passCount;
				ran = Random.Range(0, 100);
				if(ran <= 80) {
					recordA.nH_pass += passCount;
				}
			}

			drawLabel();
			yield return new WaitForSeconds(0.15f);
			// Each 0.15 s tick moves the clock forward 20 to 89 seconds.
			fTime += Random.Range(20, 90);
		}	// while M
		
		// Clearing bExplain lets the commentary loop end after its current wait.
		bExplain	= false;
		explain.lb_explain.text = AppDelegate.Instance.localStr("경기가 종료됩니다.");

        MatchResultViewInfo startView = mgr.child_start.GetComponent<MatchResultViewInfo>();
		MatchResultViewInfo endView = mgr.child_end.GetComponent<MatchResultViewInfo>();
		endView.lb_h_name.text	= startView.lb_h_name.text;
		endView.lb_h_rank.text	= startView.lb_h_rank.text;
		endView.lb_a_name.text	= startView.lb_a_name.text;
		endView.lb_a_rank.text	= startView.lb_a_rank.text;
		// The score comes from the counts of the result lists, not from the goals shown during
		// play.
		endView.lb_vs.text = matchResultInfo.listGoal.Count + ":" + matchResultInfo.listGoal_away.Count;

        mgr.child_end.SetActive(true);
    }
    void drawLabel()
	{
		ResultViewInfo view = mgr.record_home.GetComponent<ResultViewInfo>();
		view.draw(recordH, recordA);
	}

	void drawGoalLabel(bool bHome, int goalnum, string name, int time)
	{
		// goalnum counts from 1, so the third home goal fills child_goalH[2]; the array needs one
		// slot for each goal.
		ResultViewInfo view = mgr.record_home.GetComponent<ResultViewInfo>();
		MatchRecordGoalViewInfo view_goal;
		if(bHome)
			view_goal = view.child_goalH[goalnum-1].GetComponent<MatchRecordGoalViewInfo>();
		else
			view_goal = view.child_goalA[goalnum-1].GetComponent<MatchRecordGoalViewInfo>();

		view_goal.draw(true, name, time);
	}
}
