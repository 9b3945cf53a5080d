/*
 * Hides this object and re-shows the formation manager's player grid.
 */
using UnityEngine;

public class HideVsClick : MonoBehaviour {

	void OnClick () {
		gameObject.SetActive(false);
		FormationMgr.Instance.panel_grid_player.SetActive(true);
	}
}
