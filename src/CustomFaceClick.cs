/*
 * Applies one option from the custom grid to the edited face. It moves the selection marker to
 * this item. Then, from this item's preview face onto CustomMgr's right-hand face, it copies only
 * the property for nCurrentPart: a sprite for parts 1 and 3–7, colors for part 2.
 */
using UnityEngine;

public class CustomFaceClick : MonoBehaviour
{
	public UISprite spr;
	public GameObject prefab_custom_face;

	void OnClick()
	{
		CustomMgr custom_mgr = CustomMgr.Instance;
		
		CustomFaceViewInfo _custom;
		// Hides every grid item's marker first so only the clicked one shows; each child must
		// carry CustomFaceViewInfo.
		for( int i=0; i<custom_mgr.grid_custom.transform.childCount; i++ )
		{
			_custom = custom_mgr.grid_custom.transform.GetChild(i).gameObject.GetComponent<CustomFaceViewInfo>();
			_custom.spr_select.gameObject.SetActive( false );
		}
		// The marker lives on this button's parent item, not on the button itself.
		_custom = gameObject.transform.parent.GetComponent<CustomFaceViewInfo>();
		_custom.spr_select.gameObject.SetActive( true );

		FaceMgr faceMgr = custom_mgr.prefab_right_face.GetComponent<FaceMgr>();
		FaceMgr faceItem = prefab_custom_face.GetComponent<FaceMgr>();
		
		// A part number outside 1–7 matches no branch and changes nothing.
		if ( custom_mgr.nCurrentPart == 1 )
		{
			faceMgr._hair.spriteName = faceItem._hair.spriteName;
		}
		else if ( custom_mgr.nCurrentPart == 2 )
		{
			// Part 2 copies the tint of face, hair, eye, nose and mouth together.
			faceMgr._face.color = faceItem._face.color;
			faceMgr._hair.color = faceItem._hair.color;
			faceMgr._eye.color = faceItem._eye.color;
			faceMgr._nose.color = faceItem._nose.color;
			faceMgr._mouth.color = faceItem._mouth.color;
		}
		else if ( custom_mgr.nCurrentPart == 3 )
		{
			faceMgr._eye.spriteName = faceItem._eye.spriteName;
		}
		else if ( custom_mgr.nCurrentPart == 4 )
		{
			faceMgr._nose.spriteName = faceItem._nose.spriteName;
		}
		else if ( custom_mgr.nCurrentPart == 5 )
		{
			faceMgr._mouth.spriteName = faceItem._mouth.spriteName;
		}
		else if ( custom_mgr.nCurrentPart == 6 )
		{
			faceMgr._beard.spriteName = faceItem._beard.spriteName;
		}
		else if ( custom_mgr.nCurrentPart == 7 )
		{
			faceMgr._face.spriteName = faceItem._face.spriteName;
		}
	}
}
