/*
 * Saves the formation by sending CMD_FORMATION_SAVE with the formation idx and a pair of keys per
 * filled slot. On the reply, applySaveData copies the result into UserInfo and AppDelegate's
 * player list. The callback reads the app and fmgr fields set in OnClick, so OnClick must run
 * first.
 */
using UnityEngine;

public class FormationSaveConfirm : MonoBehaviour
{
	private FormationMgr fmgr;
	private AppDelegate app;
	private FormationInfo finfo;

	void OnClick ()
	{
		fmgr = FormationMgr.Instance;
		app = AppDelegate.Instance;
		app.defaultJsonHeader( Def.CMD_FORMATION_SAVE );
		app.addJson( "formation", fmgr.nTempFormationIdx );
		for( int i=0; i<fmgr.arrFormationList.Count; i++ )
		{
			finfo = fmgr.arrFormationList[i];
			// Keys carry the formation number as a suffix: slot 3 holding player idx 57 adds num3
			// = 3 and playeridx3 = 57.
			if( finfo._info._formation != Formation.FOR_NONE )
			{
				app.addJson( "num" + finfo._info._formation.ToString(), finfo._info._formation );
				app.addJson( "playeridx" + finfo._info._formation.ToString(), finfo._info._idx );
			}
		}
		app.send( Def.CMD_FORMATION_SAVE, applySaveData, true );
	}
	
	void applySaveData()
	{
		UserInfo.Instance.nFormation = FormationMgr.Instance.nTempFormationIdx;
		PlayerInfo item;
		
		// Every player is reset to FOR_NONE first, so players in no slot end up unassigned.
		for( int i=0; i<app.arrPlayerList.Count; i++ )
		{
			app.arrPlayerList[i]._formation = Formation.FOR_NONE;
		}
		for( int j=0; j<fmgr.arrFormationList.Count; j++ )
		{
			finfo = fmgr.arrFormationList[j];
			// Each slot's player replaces the list entry with the same idx, passed through
			// Lib.CopyData.
			for( int p=0; p<app.arrPlayerList.Count; p++ )
			{
				item = app.arrPlayerList[p];
				if( finfo._info._idx == item._idx )
				{
					app.arrPlayerList[p] = Lib.CopyData<PlayerInfo>( finfo._info );
					break;
				}
			}
		}
	}
}
