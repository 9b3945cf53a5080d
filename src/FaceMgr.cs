/*
 * Sets a player's face sprites from a JSON text asset. For each part it loads that part's array
 * into GALLERIO's shared list, then uses the index stored in the player's face data to pick a
 * sprite name. One RGB skin color tints five of the sprites.
 */
using UnityEngine;

public class FaceMgr : MonoBehaviour {
	public TextAsset jsonData;

	public UISprite _face;
	public UISprite _hair;
	public UISprite _eye;
	public UISprite _nose;
	public UISprite _mouth;
	public UISprite _beard;
	public UISprite _uniform;

	public void faceDraw(PlayerInfo info){
		float red= 0f,green = 0f, blue = 0f;

		//color
		GALLERIO.setJsonArray("face_color",jsonData.text);

		red = GALLERIO.getJsonArrayInt("red",info._face._face);
		green = 	GALLERIO.getJsonArrayInt("green",info._face._face);
		blue = 	GALLERIO.getJsonArrayInt("blue",info._face._face);

		// Stored channels are 0–255 integers scaled to Color's 0–1 range, so 255 gives 1.0.
		Color color = new Color(red/255.0f, green/255.0f, blue/255.0f);

		_face.color = color;
		_hair.color = color;
		_eye.color = color;
		_nose.color = color;
		_mouth.color = color;

		//faceshape
		GALLERIO.setJsonArray("face_shape",jsonData.text);
		_face.spriteName = GALLERIO.getJsonArrayStr("name",info._face._faceShape);

		//hair
		GALLERIO.setJsonArray("hair",jsonData.text);
		_hair.spriteName = GALLERIO.getJsonArrayStr("name",info._face._hair);
	
		//eye
		GALLERIO.setJsonArray("eye",jsonData.text);
		_eye.spriteName = GALLERIO.getJsonArrayStr("name",info._face._eye);

		//nose
		GALLERIO.setJsonArray("nose",jsonData.text);
		_nose.spriteName = GALLERIO.getJsonArrayStr("name",info._face._nose);

		//mouth
		GALLERIO.setJsonArray("rip",jsonData.text);
		_mouth.spriteName = GALLERIO.getJsonArrayStr("name",info._face._mouth);

		//beard
		GALLERIO.setJsonArray("beard",jsonData.text);
		_beard.spriteName = GALLERIO.getJsonArrayStr("name",info._face._beard);
	}
}
