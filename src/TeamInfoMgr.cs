/*
 * Shows the league team table. Enabling it requests league info and switches the league panels to
 * team info. The response callback rebuilds one row per team and fills the top goal and assist
 * labels from the response data.
 */
using UnityEngine;

public class TeamInfoMgr : MonoBehaviour {
	
	public GameObject table;
	public GameObject prefab_TeamInfoItem;
	public PlayerRecordViewInfo viewGoal;
	public PlayerRecordViewInfo viewAsts;
	
	void OnEnable () {
		AppDelegate app = AppDelegate.Instance;
		app.defaultJsonHeader(Def.CMD_LEAGUE_INFO);	// get Team Info 
		app.send(Def.CMD_LEAGUE_INFO, showUI, true);
		
		LeagueMgr.Instance.panel_teaminfo.SetActive(true);
		LeagueMgr.Instance.panel_matchinfo.SetActive(false);
	}
	
	void showUI () 
	{
		// Empties the table at once, so the rebuilt rows never sit beside old ones.
		while(table.transform.childCount > 0)
		{
			DestroyImmediate(table.transform.GetChild(0).gameObject);
		}
		AppDelegate _app = AppDelegate.Instance;
		TeamInfo info;
		int size = _app.arrTeamList.Count;
		for (int i=0; i < size; ++i)
		{
			info = _app.arrTeamList[i];
			
			GameObject item = NGUITools.AddChild(table, prefab_TeamInfoItem);
			
			LeagueTeamViewInfo itemInfo = item.GetComponent<LeagueTeamViewInfo>();
			// Row and team are linked both ways before draw runs.
			itemInfo._info = info;
			info._item = item;
			itemInfo.draw();
		}
		
		
		table.GetComponent<UITable>().Reposition();
		
		// These values come from _app.tempData, which the goal_* and as_* keys are read from after
		// the league info response.
		viewGoal.lb_team.text = GALLERIO.getJsonStr("goal_team", _app.tempData);
		viewAsts.lb_team.text = GALLERIO.getJsonStr("as_team", _app.tempData);
		viewGoal.lb_name.text = GALLERIO.getJsonStr("goal_name", _app.tempData);
		viewGoal.lb_count.text = ""+GALLERIO.getJsonInt("goal_count", _app.tempData);
		viewAsts.lb_name.text = GALLERIO.getJsonStr("as_name", _app.tempData);
		viewAsts.lb_count.text = ""+GALLERIO.getJsonInt("as_count", _app.tempData);
	}
}
