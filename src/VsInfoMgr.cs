/*
 * Requests the ranking list each time the object is enabled. When the reply arrives, builds one
 * row per entry under table.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class VsInfoMgr : MonoBehaviour {
	public GameObject table;
	public GameObject prefab_RankInfoItem;
	public GameObject child_teamInfo;

	private void OnEnable()
	{
		AppDelegate app = AppDelegate.Instance;
		
		app.defaultJsonHeader(Def.CMD_VS_RANK);
		app.send(Def.CMD_VS_RANK, showUI, true);
	}

	void showUI()
	{
		AppDelegate app = AppDelegate.Instance;

		int len	= app.arrRankList.Count;
		for(int i=0;i<len;i++)
		{
			RankInfo info = app.arrRankList[i];
			
			// Each row and its RankInfo point to each other, and the row's select button gets the
			// team index and the team-info panel to open.
			GameObject item = NGUITools.AddChild(table, prefab_RankInfoItem);
            VsRankViewInfo viewInfo = item.GetComponent<VsRankViewInfo>();
            viewInfo._info = info;
            info._item = item;
            viewInfo.draw();
            RankTeamInfoClick btn_info = viewInfo.btn_select.GetComponent<RankTeamInfoClick>();
            btn_info.teamidx = info._teamidx;
            btn_info.child_teaminfo = child_teamInfo;
        }
        // Lays out the table once, after all rows are added, then draws the shared VsViewInfo.
        table.GetComponent<UITable>().Reposition();
        showEtcUI();
	}

    void showEtcUI()
    {
        VsViewInfo view = VsViewInfo.Instance;
        view.draw();
    }

}
