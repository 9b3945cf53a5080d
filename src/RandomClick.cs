/*
 * Rolls a random face onto CustomMgr's right-hand face. Each part gets an option from 1 to
 * count-2, because integer Random.Range excludes its upper bound: a count of 10 gives 1 to 8. The
 * name label is left unchanged.
 */
using System;
using UnityEngine;

public class RandomClick : MonoBehaviour
{
	void OnClick ()
	{
		CustomMgr custom = CustomMgr.Instance;
		// Keys follow CustomMgr's part order; "rip" fills the mouth.
		string[] strPart = new string[7];
		
		strPart[0] = "hair";
		strPart[1] = "face_color";
		strPart[2] = "eye";
		strPart[3] = "nose";
		strPart[4] = "rip";
		strPart[5] = "beard";
		strPart[6] = "face_shape";
		
		FaceMgr faceMgr = custom.prefab_right_face.GetComponent<FaceMgr>();
		// A fresh PlayerInfo carries the seven option numbers to faceDraw.
		PlayerInfo _info = new PlayerInfo();

		_info._face._hair = UnityEngine.Random.Range(1, GALLERIO.getJsonArrayCount(strPart[0], custom.jsonData.text) - 1);
		_info._face._face = UnityEngine.Random.Range(1, GALLERIO.getJsonArrayCount(strPart[1], custom.jsonData.text) - 1);
		_info._face._eye = UnityEngine.Random.Range(1, GALLERIO.getJsonArrayCount(strPart[2], custom.jsonData.text) - 1);
		_info._face._nose = UnityEngine.Random.Range(1, GALLERIO.getJsonArrayCount(strPart[3], custom.jsonData.text) - 1);
		_info._face._mouth = UnityEngine.Random.Range(1, GALLERIO.getJsonArrayCount(strPart[4], custom.jsonData.text) - 1);
		_info._face._beard = UnityEngine.Random.Range(1, GALLERIO.getJsonArrayCount(strPart[5], custom.jsonData.text) - 1);
		_info._face._faceShape = UnityEngine.Random.Range(1, GALLERIO.getJsonArrayCount(strPart[6], custom.jsonData.text) - 1);

		faceMgr.faceDraw (_info);
	}
}
