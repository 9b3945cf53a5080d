/*
 * Completes a face purchase. It closes the confirm panel and encodes CustomMgr's edited right-hand
 * face as part numbers. It then sends those numbers with the player's idx, the new name and the
 * custom price as request 50. On the reply, changeFace redraws the team screen face from
 * TeamMgr._info and returns from the custom panel to the player popup.
 */
using System;
using UnityEngine;

public class ConfirmClick : MonoBehaviour
{
	public GameObject panel_confirm;

	void OnClick ()
	{
		panel_confirm.SetActive (false);
		CustomMgr custom = CustomMgr.Instance;
		var faceMgr = custom.prefab_right_face.GetComponent<FaceMgr> ();
		AppDelegate app = AppDelegate.Instance;

		// The header and the send below use the same command number, 50.
		app.defaultJsonHeader (50);
		
		var text = faceMgr.jsonData.text;

		// Color entry 1 is sent when no scanned entry matches the face's current color.
		var nFace_Color = 1;

		var _NEW_color = new Color ();

		// Scans from index 1. Each 0–255 RGB triple is scaled to 0–1 with alpha 1 (red 255 → 1.0)
		// and compared with Color.Equals, so only an exact float match counts.
		for (var i = 1; i < GALLERIO.getJsonArrayCount ("face_color", text); i++) {

			_NEW_color.r = GALLERIO.getJsonArrayInt ("red", i) / 255f;
			_NEW_color.g = GALLERIO.getJsonArrayInt ("green", i) / 255f;
			_NEW_color.b = GALLERIO.getJsonArrayInt ("blue", i) / 255f;

			_NEW_color.a = 1f;
		
			Debug.Log("compare : " + _NEW_color);
			Debug.Log("face : " + faceMgr._face.color);
			if (faceMgr._face.color.Equals(_NEW_color)) {
				nFace_Color = i;
				break;
			}
		}

		app.addJson ("face", nFace_Color);
		// Each part is sent as the number at the end of its current sprite name.
		app.addJson ("hair", getFaceNumber (faceMgr._hair.spriteName));
		app.addJson ("eye", getFaceNumber (faceMgr._eye.spriteName));
		app.addJson ("nose", getFaceNumber (faceMgr._nose.spriteName));
		app.addJson ("mouth", getFaceNumber (faceMgr._mouth.spriteName));
		app.addJson ("beard", getFaceNumber (faceMgr._beard.spriteName));
		app.addJson ("face_shape", getFaceNumber (faceMgr._face.spriteName));
		app.addJson ("name", custom.label_after.text);
		app.addJson ("playeridx", TeamMgr.Instance._info._idx);
		app.addJson ("price", FeeInfo.C_CUSTOM);
		app.send (50, new m_ReturnCB (changeFace), true);
	}

	/// <summary>
	/// Returns the digits after the last underscore, e.g. "hair_12" → "12" → 12. With no
	/// underscore, LastIndexOf gives -1 and the whole name is parsed; int.Parse throws
	/// FormatException on anything that is not digits.
	/// </summary>
	int getFaceNumber (string strPart)
	{
		var startIndex = strPart.LastIndexOf ("_");
		strPart = strPart.Remove (0, startIndex + 1);
		var nPart = int.Parse (strPart);
		return nPart;
	}

	void changeFace ()
	{
		var faceMgr = TeamMgr.Instance.Prefab_Player_Face.GetComponent<FaceMgr> ();
		faceMgr.faceDraw (TeamMgr.Instance._info);

		TeamMgr.Instance.panel_custom.SetActive (false);
		TeamMgr.Instance.panel_popup_player.SetActive (true);
	}
}
