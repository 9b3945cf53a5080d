/*
 * Closes one of several popups depending on _nType. Values 1 to 4 act on trade manager panels, 5
 * on the scout manager's confirm panel, and 6 on the team manager's player popup.
 */
using UnityEngine;

public class ClosePopupClick : MonoBehaviour {
	
	public int _nType;	// 1trade, 2sell confirm, 3buy confirm, 4 in
	TradePanelMgr trade_mgr;
	ScoutMgr scout_mgr;
	TeamMgr	team_mgr;
	
	void OnClick () {
		// Only the manager that the chosen branch uses is fetched. A value below 1 still fetches
		// the trade manager but matches no branch below, and values above 6 do nothing.
		if (_nType < 5) {
			trade_mgr = TradePanelMgr.Instance;
		}
		else if (_nType == 5) {
			scout_mgr = ScoutMgr.Instance;
		}
		else if (_nType == 6) {
			team_mgr = TeamMgr.Instance;
		}
		
		// Types 1 and 4 hide the player popup and re-show the trade-out or trade-in panel
		// respectively.
		if (_nType == 1) {
			trade_mgr.Panel_popup_player.SetActive(false);
			trade_mgr.Panel_trade_out.SetActive(true);
		}
		else if (_nType == 2) {
			trade_mgr.Panel_confirm_sell.SetActive(false);
		}
		else if (_nType == 3) {
			trade_mgr.Panel_confirm_buy.SetActive(false);
		}
		else if (_nType == 4) {
			trade_mgr.Panel_popup_player.SetActive(false);
			trade_mgr.Panel_trade_in.SetActive(true);
		}
		else if (_nType == 5) {
			scout_mgr.panel_confirm.SetActive(false);
		}
		else if (_nType == 6) {
			team_mgr.panel_player.SetActive(true);
			team_mgr.panel_popup_player.SetActive(false);
			if (!Tutorial.Instance.bTutorialComplete) {
				Tutorial.Instance.show(25);
			}
		}
	}
}
