/*
 * Drives the formation dropdown. OnEnable copies AppDelegate's player list into
 * FormationMgr.arrPlayerTempList and shows the user's saved formation. OnChange shows the
 * formation whose JSON "value" equals the chosen text, and OnDisable clears the slot and temp
 * lists.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIPopupList))]
public class FormationSelect : MonoBehaviour
{
	public GameObject Panel_formation;
	private UIPopupList mList;
	private bool bFirst;

	void Awake ()
	{
		mList = GetComponent<UIPopupList> ();
		EventDelegate.Add (mList.onChange, OnChange);
	}

	void OnChange ()
	{
		FormationUI formationMgr = Panel_formation.GetComponent<FormationUI> ();
	
		// bFirst is true only between OnEnable and OnDisable, so changes at other times are
		// ignored.
		if (!bFirst)
			return;

		for (int i=0; i<GALLERIO.getJsonArrayCount("formation", formationMgr.strData); i++)
		{
			if( mList.value.Equals( GALLERIO.getJsonArrayStr("value", i) ) )
			{
				int idx = GALLERIO.getJsonArrayInt("idx", i);
				StartCoroutine( formationMgr.showFormation( idx ) );

				break;
			}
		}
	}

	void OnEnable ()
	{	
		bFirst = true;
		FormationMgr.Instance.arrPlayerTempList = new List<PlayerInfo>( Lib.CopyData<List<PlayerInfo>>( AppDelegate.Instance.arrPlayerList ) );
		FormationUI formationMgr = Panel_formation.GetComponent<FormationUI> ();
		StartCoroutine (formationMgr.showFormation (UserInfo.Instance.nFormation));
	}

	void OnDisable ()
	{
		bFirst = false;
		FormationMgr.Instance.arrFormationList.Clear ();
		FormationMgr.Instance.arrPlayerTempList.Clear();
	}

}
