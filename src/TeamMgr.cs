/*
 * Scene-wide holder of the team screen's panels and the selected player _info, found or created on
 * first use of Instance. Each time it is enabled, it opens the formation panel and hides the
 * player list.
 */
using UnityEngine;

public class TeamMgr : MonoBehaviour
{
	private static TeamMgr _instance;

	public GameObject panel_formation;
	public GameObject panel_player;
	public GameObject panel_custom;
	public GameObject panel_popup_player;
	public GameObject Prefab_playerInfo;
	public GameObject Prefab_Player_Face;
	/// <summary>
	/// The player whose popup is open; PlayerSelectClick sets it.
	/// </summary>
	public PlayerInfo _info;


	public static TeamMgr Instance
	{
		get 
		{
			if( !_instance )
			{
				_instance = FindObjectOfType(typeof(TeamMgr)) as TeamMgr;

				if( !_instance )
				{
					var obj = new GameObject( "TeamMgr" );
					_instance = obj.AddComponent(typeof(TeamMgr)) as TeamMgr;
				}
			}

			return _instance;
		}
	}
	
	void OnEnable()
	{
		panel_formation.SetActive(true);
		panel_player.SetActive(false);
	}
}
