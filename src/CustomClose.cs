/*
 * Leaves the face customizer without saving and returns to the player popup.
 */
using UnityEngine;

public class CustomClose : MonoBehaviour
{
	void OnClick ()
	{
		
		Debug.Log ("OnClick");
		TeamMgr team_mgr = TeamMgr.Instance;
		team_mgr.panel_custom.SetActive (false);
		team_mgr.panel_popup_player.SetActive (true);
	}
}
