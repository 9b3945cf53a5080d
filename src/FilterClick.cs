/*
 * Toggles the trade filter panel. While the tutorial is unfinished, closing passes 35 and opening
 * passes 33 to Tutorial.show.
 */
using UnityEngine;

public class FilterClick : MonoBehaviour {

	void OnClick () {
		TradePanelMgr trade_mgr = TradePanelMgr.Instance;
		if(trade_mgr.Panel_filter.activeSelf) {
			trade_mgr.Panel_filter.SetActive(false);
			
			if (!Tutorial.Instance.bTutorialComplete) {
				Tutorial.Instance.show(35);
			}
		}
		else {
			trade_mgr.Panel_filter.SetActive(true);
			
			if (!Tutorial.Instance.bTutorialComplete) {
				Tutorial.Instance.show(33);
			}
		}
	}
}
