/*
 * Requests the league schedule on enable. The response callback adds a home or away row per match
 * to the table and shows the next sprite on the first match whose _bKick is false.
 */
using UnityEngine;

public class MatchInfoMgr : MonoBehaviour {

	public GameObject table;
	public GameObject prefab_MatchInfoHomeItem;
	public GameObject prefab_MatchInfoAwayItem;
	
	void OnEnable () {
		AppDelegate app = AppDelegate.Instance;
		app.defaultJsonHeader(Def.CMD_LEAGUE_SCHEDULE);
		app.send(Def.CMD_LEAGUE_SCHEDULE, showUI, true);
	}
	
	void OnDisable () {
		
	}
	
	void showUI () 
	{
		AppDelegate _app = AppDelegate.Instance;
		
		MatchInfo info;
		int size = _app.arrMatchList.Count;
		bool bCheck = false;
		int nCheck = 0;
		for (int i=0; i < size; ++i)
		{
			info = _app.arrMatchList[i];
			
			GameObject item;
			if (info._bHome) {
				// The name is set on the prefab itself before each AddChild, using the match index
				// and side.
				prefab_MatchInfoHomeItem.name = "match_info_"+i + "_home";
				item = NGUITools.AddChild(table, prefab_MatchInfoHomeItem);				
			}
			else {
				prefab_MatchInfoAwayItem.name = "match_info_"+i + "_away";
				item = NGUITools.AddChild(table, prefab_MatchInfoAwayItem);
			}
			
			// bCheck latches on the first unkicked match: with _bKick of true, true, false, false,
			// only index 2 is marked.
			if(bCheck == false && info._bKick == false) {
				bCheck = true;
				nCheck = i;
			}
			
			MatchScheduleViewInfo itemInfo = item.GetComponent<MatchScheduleViewInfo>();
			itemInfo.draw(info);
			if(bCheck && nCheck == i)
			{
				itemInfo.spr_next.cachedGameObject.SetActive(true);
			}
		}
		
		
		// Lays out the rows once all of them exist.
		table.GetComponent<UITable>().Reposition();
	}
}
