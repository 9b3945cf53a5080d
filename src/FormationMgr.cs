/*
 * Scene-wide store for the formation screen, found or created on first use of Instance. The click
 * handlers share its state: arrFormationList holds the slots and _info the player picked in the
 * list. selectFormationInfo and bSelect hold the picked slot, nTempFormationIdx the formation to
 * save, and arrPlayerTempList a copy of the players made when the screen opens.
 */
using UnityEngine;
using System.Collections.Generic;

public class FormationMgr : MonoBehaviour
{	
	private static FormationMgr _instance;
	public ShowPlayerList scrShowPlayerList;	
	public AbilityCompareViewInfo scrAbilityCompare;
	
	/// <summary>
	/// 11 is only the initial capacity; FormationSelect clears the list on disable.
	/// </summary>
	public List<FormationInfo> arrFormationList = new List<FormationInfo>(11);
	public PlayerInfo _info,
	_infoSelect1, _infoSelect2;

	public List<string> listFormation = new List<string>();//포메이션 리스트 배열
	public List<PlayerInfo> arrPlayerTempList;
	public int nTempFormationIdx;
	public bool bSelect = false;
	public FormationInfo selectFormationInfo;
	
	public GameObject child_left, child_right;
	public UILabel lb_text;
	public GameObject tex_btn_vs, tex_btn_change;
	
	public GameObject panel_grid_player, table_player;
	public GameObject panel_grid_formation, table_formation;
	
	public static FormationMgr Instance
	{
		get 
		{
			if( !_instance )
			{
				_instance = FindObjectOfType(typeof(FormationMgr)) as FormationMgr;
				
				if( !_instance )
				{
					var obj = new GameObject( "FormationMgr" );
					_instance = obj.AddComponent(typeof(FormationMgr)) as FormationMgr;
				}
			}
			
			return _instance;
		}
	}
}
