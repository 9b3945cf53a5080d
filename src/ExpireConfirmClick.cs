/*
 * Releases the player held in TeamMgr._info by sending CMD_PLAYER_EXPIRE with its idx. Once the
 * server replies, it closes the confirm panel and player popup and shows the player list.
 */
using UnityEngine;

public class ExpireConfirmClick : MonoBehaviour {
	public GameObject panel_comfirm;

	void OnClick()
	{
		AppDelegate app = AppDelegate.Instance;
		app.defaultJsonHeader( Def.CMD_PLAYER_EXPIRE );
		app.addJson( "playeridx", TeamMgr.Instance._info._idx );
		app.send( Def.CMD_PLAYER_EXPIRE, new m_ReturnCB( expirePlayer ), true );
	}

	void expirePlayer()
	{
		panel_comfirm.SetActive(false);
		TeamMgr.Instance.panel_popup_player.SetActive(false);
		TeamMgr.Instance.panel_player.SetActive(true);
	}
}
