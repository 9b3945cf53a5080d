/*
 * Fills the team's player list each time it is enabled. Players are sorted by formation number,
 * highest first, and each gets a row; while the tutorial is unfinished the first row gets the
 * tutorial hand. The season goal and assist leaders are then shown. The first time after Awake, a
 * toast reports how many contracts expire.
 */
using System;
using UnityEngine;

public class PlayerInfoMgr : MonoBehaviour
{
	public GameObject table;
	public GameObject Prefab_PlayerInfoItem;
	public PlayerRecordViewInfo viewGoal;
	public PlayerRecordViewInfo viewAsts;
	private bool bShow;

	void Awake ()
	{
		bShow = false;
	}

	void OnEnable ()
	{
		showUI ();
	}

	void showUI ()
	{
		AppDelegate app = AppDelegate.Instance;

		// DestroyImmediate removes rows at once so childCount falls and the loop ends; Destroy
		// would wait until the frame ends.
		while (table.transform.childCount > 0)
			DestroyImmediate (table.transform.GetChild (0).gameObject);

		// The sort reorders AppDelegate's shared list in place.
		app.arrPlayerList.Sort (delegate(PlayerInfo x, PlayerInfo y) {
			return y._formation.CompareTo (x._formation);
		});

		PlayerInfo player;
		int i;
		int nCountList = app.arrPlayerList.Count;
		int nCountExpire = 0;
		for( i=0; i<nCountList; i++ )
		{
			player = app.arrPlayerList[i];
			GameObject item = NGUITools.AddChild( table, Prefab_PlayerInfoItem );
			TeamPlayerViewInfo _info = item.GetComponent<TeamPlayerViewInfo>();
			_info.draw( player, true );
			// A _contract of 1 counts toward the expiring total.
			if( player._contract == 1 )
				nCountExpire++;

			if( Tutorial.Instance.bTutorialComplete == false && i == 0 )
			{
				TutorialDepth tuto = _info.lb_name.GetComponent<TutorialDepth>();
				tuto.bHand = true;
			}
		}

		table.GetComponent<UITable>().Reposition ();


		// bShow is reset only in Awake, so the toast appears at most once per component lifetime,
		// not on every enable.
		if (!bShow) {
			bShow = true;

			// 계약만료가 1명 이상인 경우
			if (nCountExpire > 0) {
				app.showPopupToast (nCountExpire + app.localStr("명의 선수들에 대한 계약이 이번시즌에 만료됩니다."), 2.5f);
			}
		}

		viewGoal.lb_team.text = UserInfo.Instance.strTeam;
		viewAsts.lb_team.text = UserInfo.Instance.strTeam;
		
		// Starts from the first player and replaces only on a strictly higher count, so ties keep
		// the earlier player in the sorted list.
		PlayerInfo _goalInfo = app.arrPlayerList[0];
		for( i=0; i<app.arrPlayerList.Count; i++ )
		{
			player = app.arrPlayerList[i];
			if( _goalInfo._record.season_goal < player._record.season_goal ) {
				_goalInfo = player;
			}
		}
		viewGoal.lb_name.text = _goalInfo._name;
		viewGoal.lb_count.text = _goalInfo._record.season_goal.ToString ();

		PlayerInfo _assistInfo = app.arrPlayerList[0];
		for( i=0; i<app.arrPlayerList.Count; i++ )
		{
			player = app.arrPlayerList[i];
			if( _assistInfo._record.season_as < player._record.season_as ) {
				_assistInfo = player;
			}
		}
		viewAsts.lb_name.text = _assistInfo._name;
		viewAsts.lb_count.text = _assistInfo._record.season_as.ToString ();
	}
}
