/*
 * Opens the player popup in TeamInfoObject for a listed player. It draws face and profile, taking
 * the team name from AppDelegate's teamHistoryInfo rather than the user's team.
 */
using UnityEngine;

public class TeamPlayerSelectClick : MonoBehaviour
{
	public PlayerInfo _info;
	
	void OnClick ()
	{
		TeamInfoObject teamInfo = TeamInfoObject.Instance;
		teamInfo.panel_popup_player.SetActive(true);
		
		FaceMgr face = teamInfo.Prefab_Player_Face.GetComponent<FaceMgr>();
		face.faceDraw( _info );
		
		ProfileViewInfo profile = teamInfo.Prefab_playerInfo.GetComponent<ProfileViewInfo>();
		profile._info = _info;
		profile._info._team = AppDelegate.Instance.teamHistoryInfo.strTeam;
		profile.init();
		profile.drawProfile ();
	}

}
