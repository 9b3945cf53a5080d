/*
 * Closes the player popup and the confirm panel, clears the local scout flag for scout type 1, and
 * sends the completion request with the renewal cost worked out the same way ScoutContract
 * displays it.
 */
using UnityEngine;

public class ScoutContractConfirm : MonoBehaviour {
    void OnClick() {
		ScoutMgr mgr = ScoutMgr.Instance;
		mgr.panel_popup_player.SetActive(false);
        mgr.panel_confirm.SetActive(false);
		
		if(mgr.nScoutType == 1) {
            UserInfo.Instance.bScout = false;       // 계약연장 상태 업데이트
			mgr.scountinfo.showScoutUI();
		}

		AppDelegate app = AppDelegate.Instance;
	    	
		app.defaultJsonHeader(Def.CMD_SCOUT_COMPLETE);
		app.addJson("type", mgr.nScoutType);
		app.addJson("money", AppDelegate.Instance.scount_info._stat.getRenewContractMoney());
		app.send(Def.CMD_SCOUT_COMPLETE, result, true);
    }

    /// <summary>
    /// Runs only after the server reply, while the cancel handler shows tutorial step 46 at once.
    /// </summary>
    void result() {
        if(!Tutorial.Instance.bTutorialComplete) Tutorial.Instance.show(46, null);
    }
}
