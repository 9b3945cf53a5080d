/*
 * Puts the player picked in the list (FormationMgr._info) into the selected slot. The slot's
 * formation number moves to that player, the old occupant is set to FOR_NONE, and the slot then
 * holds the new player. The matching view and player list are then refreshed and selection
 * cleared.
 */
using UnityEngine;

// FormationPopup 의 Botton 들
public class FormationChange : MonoBehaviour
{
	private FormationMgr fmgr;
	
	void OnClick()
	{
		fmgr = FormationMgr.Instance;
		
		PlayerInfo _info = null;
		int i;
		// Slots are matched by player idx; if none matches, nothing moves but the views still
		// refresh.
		for( i=0; i<fmgr.arrFormationList.Count; i++ )
		{
			_info = fmgr.arrFormationList[i]._info;
			
			if( fmgr.selectFormationInfo._info._idx == _info._idx )
			{
				// The number is copied before the two clears below, or it would be lost.
				fmgr._info._formation = fmgr.selectFormationInfo._info._formation;
				_info._formation = Formation.FOR_NONE;
				fmgr.selectFormationInfo._info._formation = Formation.FOR_NONE;
				fmgr.arrFormationList[i]._info = fmgr._info;
				break;
			}
		}
		FormationUI formation = TeamMgr.Instance.panel_formation.GetComponent<FormationUI>();
		formation.showMatchingPlayer();
		fmgr.scrShowPlayerList.OnClick();
		fmgr.bSelect = false;
	}
}
