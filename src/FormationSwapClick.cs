/*
 * Swaps the formation numbers of the two slots whose stones show "stone_choice" (slots at 4 and 9
 * become 9 and 4), then refreshes the matching view.
 */
using System;
using UnityEngine;

public class FormationSwapClick : MonoBehaviour
{
	void OnClick ()
	{
		FormationMgr fmgr = FormationMgr.Instance;
		UISprite _spr;
		FormationInfo _sinfo = null;
		FormationInfo _finfo = null;
		FormationInfo _item = null;
		// Finds the first highlighted slot; if none is highlighted, _sinfo is left at the last
		// slot.
		for( int i=0; i<fmgr.arrFormationList.Count; i++ )
		{
			_sinfo = fmgr.arrFormationList[i];
			_spr = _sinfo._item.GetComponentInChildren<UISprite>();
			if( _spr.spriteName.Equals( "stone_choice" ) )
			{
				break;
			}
		}

		for( int i=0; i<fmgr.arrFormationList.Count; i++ )
		{
			_finfo = fmgr.arrFormationList[i];
			_spr = _finfo._item.GetComponentInChildren<UISprite>();
			// Looks for a second highlighted slot with a different idx; with only one highlighted,
			// nothing is swapped.
			if( _sinfo._idx != _finfo._idx
				&& _spr.spriteName.Equals( "stone_choice" ) )
			{
				_item = _sinfo;
				_sinfo = _finfo;
				_finfo = _item;
				
				// Only the _formation values are exchanged; each slot keeps its player object.
				int number = _sinfo._info._formation;
				_sinfo._info._formation = _finfo._info._formation;
				_finfo._info._formation = number;
				break;
			}
		}
		FormationUI formation = TeamMgr.Instance.panel_formation.GetComponent<FormationUI>();
		formation.showMatchingPlayer();
	}
}
