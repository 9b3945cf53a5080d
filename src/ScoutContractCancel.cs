/*
 * Closes the scouted player popup, clears the local scout flag and redraws the scout UI for scout
 * type 1, then sends the cancel request without waiting for a reply.
 */
using UnityEngine;

public class ScoutContractCancel : MonoBehaviour {
    void OnClick() {
		ScoutMgr mgr = ScoutMgr.Instance;
		mgr.panel_popup_player.SetActive(false);

		if(mgr.nScoutType == 1) {
            UserInfo.Instance.bScout = false;       // 계약연장 상태 업데이트
			mgr.scountinfo.showScoutUI();
		}

		AppDelegate app = AppDelegate.Instance;
	    	
		app.defaultJsonHeader(Def.CMD_SCOUT_CANCEL);
		app.addJson("type", mgr.nScoutType);
		app.send(Def.CMD_SCOUT_CANCEL, null, true);

		if(!Tutorial.Instance.bTutorialComplete) Tutorial.Instance.show(46, null);
    }
}
