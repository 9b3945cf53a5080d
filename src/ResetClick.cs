/*
 * Restores the right-hand face to the left-hand one. It copies all six sprites, the colors of
 * face, hair, eye, nose and mouth, and the name label.
 */
using UnityEngine;

public class ResetClick : MonoBehaviour
{
	void OnClick ()
	{
		CustomMgr custom = CustomMgr.Instance;
		var left_faceMgr = custom.prefab_left_face.GetComponent<FaceMgr> ();
		var right_faceMgr = custom.prefab_right_face.GetComponent<FaceMgr> ();

		right_faceMgr._face.spriteName = left_faceMgr._face.spriteName;
		right_faceMgr._hair.spriteName = left_faceMgr._hair.spriteName;
		right_faceMgr._eye.spriteName = left_faceMgr._eye.spriteName;
		right_faceMgr._nose.spriteName = left_faceMgr._nose.spriteName;
		right_faceMgr._mouth.spriteName = left_faceMgr._mouth.spriteName;
		right_faceMgr._beard.spriteName = left_faceMgr._beard.spriteName;
		right_faceMgr._face.color = left_faceMgr._face.color;
		right_faceMgr._hair.color = left_faceMgr._hair.color;
		right_faceMgr._eye.color = left_faceMgr._eye.color;
		right_faceMgr._nose.color = left_faceMgr._nose.color;
		right_faceMgr._mouth.color = left_faceMgr._mouth.color;

		// The edited name goes back to the original label's text.
		custom.label_after.text = custom.label_before.text;
	}
}
