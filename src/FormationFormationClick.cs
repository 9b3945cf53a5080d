/*
 * Applies the formation on a grid item. It looks up the item's title among the "value" entries of
 * the formation JSON in FormationUI.strData and starts showFormation with that entry's idx. Then
 * it marks only this item selected.
 */
using System;
using UnityEngine;

public class FormationFormationClick : MonoBehaviour
{
	void OnClick ()
	{
		FormationMgr fMgr = FormationMgr.Instance;
		FormationUI formationMgr = fMgr.gameObject.GetComponent<FormationUI>();
	
		FormationGridViewInfo _item = gameObject.transform.parent.gameObject.GetComponent<FormationGridViewInfo>();
		
		// Scans from index 0; if no title matches, no formation is shown but the selection marks
		// still change.
		for (int i=0; i<GALLERIO.getJsonArrayCount("formation", formationMgr.strData); i++)
		{
			if( _item.lb_title.text.Equals( GALLERIO.getJsonArrayStr("value", i) ) )
			{
				int idx = GALLERIO.getJsonArrayInt("idx", i);
				// The coroutine runs on this component, so it stops if this object is disabled or
				// destroyed.
				StartCoroutine( formationMgr.showFormation( idx ) );
				break;
			}
		}
		
		
		GameObject go;
		int size = fMgr.panel_grid_formation.transform.childCount;
		for( int i=0; i<size; i++ )
		{
			go = fMgr.panel_grid_formation.transform.GetChild(i).gameObject;
			FormationGridViewInfo vInfo = go.GetComponent<FormationGridViewInfo>();
			vInfo.tex_select.gameObject.SetActive( false );
		}
		_item.draw(true);
	}

}
