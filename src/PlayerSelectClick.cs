/*
 * Opens the player popup for a squad member. It stores the player in TeamMgr._info, which
 * ConfirmClick and ExpireConfirmClick read. It then swaps the list for the popup, draws face and
 * profile, and shows tutorial step 18 while the tutorial is unfinished.
 */
using UnityEngine;

public class PlayerSelectClick : MonoBehaviour
{
	public PlayerInfo _info;
	private TeamMgr team_mgr;

	void OnClick ()
	{
		team_mgr = TeamMgr.Instance;
		team_mgr._info = _info;
		team_mgr.panel_player.SetActive (false);
		team_mgr.panel_popup_player.SetActive (true);

		FaceMgr face = team_mgr.Prefab_Player_Face.GetComponent<FaceMgr> ();
		face.faceDraw (_info);

		ProfileViewInfo profile = team_mgr.Prefab_playerInfo.GetComponent<ProfileViewInfo> ();
		profile._info = _info;
		profile._info._team = UserInfo.Instance.strTeam;
		profile.init ();
		profile.drawProfile ();

		if (Tutorial.Instance.bTutorialComplete == false)
		{
			Tutorial.Instance.show( 18, null );
		}
	}
}
