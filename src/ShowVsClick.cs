/*
 * Toggles the compare panel and keeps the player grid in the opposite state, so only one of them
 * shows.
 */
using UnityEngine;

public class ShowVsClick : MonoBehaviour {
	
	public GameObject panel_compare;

	void OnClick () {
		if(panel_compare.activeSelf) {
			panel_compare.SetActive(false);
			FormationMgr.Instance.panel_grid_player.SetActive(true);
		}
		else {
			panel_compare.SetActive(true);
			FormationMgr.Instance.panel_grid_player.SetActive(false);
		}
	}
}
