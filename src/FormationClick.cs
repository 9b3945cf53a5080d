/*
 * Selects or deselects a formation slot. A selected stone shows "stone_choice"; otherwise it shows
 * "stone_no" or "stone_g" depending on whether the player fits the slot's position.
 * FormationMgr.bSelect and selectFormationInfo hold the selection. FormationSwapClick reads the
 * "stone_choice" sprites to find the two slots to swap.
 */
using UnityEngine;

public class FormationClick : MonoBehaviour
{
	public GameObject Prefab_Change_Player;
	
	private FormationMgr fmgr;
	
	void OnClick ()
	{
		UISprite _spr;
		FormationInfo _item;
		fmgr = FormationMgr.Instance;
		
		// 이전에 선택한 선수들을 모두 spriteName을 원복해 놓는다.
		for( int i=0; i<fmgr.arrFormationList.Count; i++ )
		{
			// The current selection is skipped. After a second slot is picked, both it and the
			// previous one stay highlighted, and the next click resets the older one.
			_item = fmgr.arrFormationList[i];
			_spr = _item._item.GetComponentInChildren<UISprite>();
			if( _item != fmgr.selectFormationInfo )
			{
				if( !_item._info.isPosMatching( _item._position ) )
				{
					_spr.spriteName = "stone_no";
				}
				else
				{
					_spr.spriteName = "stone_g";
				}
			}
		}
		
		
		_item = GetComponent<FormationInfo>();
		_spr = _item._item.GetComponentInChildren<UISprite>();
		if( fmgr.bSelect )
		{
			// Compares the previous selection's idx with the clicked slot's; if they are equal,
			// the same slot was clicked again and is deselected.
			int tempNumber = fmgr.selectFormationInfo._idx;
			fmgr.selectFormationInfo = _item;
			if( tempNumber == fmgr.selectFormationInfo._idx )
			{
				fmgr.bSelect = false;
				if( !_item._info.isPosMatching( _item._position ) )
				{
					_spr.spriteName = "stone_no";
				}
				else
				{
					_spr.spriteName = "stone_g";
				}
				fmgr.selectFormationInfo = null;
			}
			else
			{				
				// A different slot becomes the selection, and the left detail view shows its
				// player.
				_spr.spriteName = "stone_choice";
				FormationDetailViewInfo _info = fmgr.child_left.GetComponent<FormationDetailViewInfo>();
				_info.draw( _item._info );
			}
		}
		else
		{
			fmgr.bSelect = true;
			_spr.spriteName = "stone_choice";
			fmgr.selectFormationInfo = _item;
			FormationDetailViewInfo _info = fmgr.child_left.GetComponent<FormationDetailViewInfo>();
			_info.draw( _item._info );
		}
		
		// The player list is refreshed only while panel_grid_formation is active.
		if( fmgr.panel_grid_formation.activeSelf == true )
		{
			fmgr.scrShowPlayerList.OnClick ();
		}
	}
}
