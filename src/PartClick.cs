/*
 * Tab button for a face part. It turns every button in btn off and this one on, sets
 * CustomMgr.nCurrentPart to nType (1–7, same numbering as CustomMgr) and rebuilds the option grid.
 */
using UnityEngine;

public class PartClick : MonoBehaviour
{
	public int nType;
	public UIButton[] btn;

	void OnClick ()
	{
		for (int i=0; i<btn.Length; i++)
		{
			UISprite spr = btn[i].GetComponentInChildren<UISprite>();
			spr.spriteName = "btn_custom_off";
			// MakePixelPerfect resizes the sprite to the native size of the new sprite.
			spr.MakePixelPerfect();

			UILabel label = btn[i].GetComponentInChildren<UILabel>();
			label.color = new Color(137f/255f, 154f/255f, 169f/255f);
		}
		
		UISprite _spr = GetComponentInChildren<UISprite>();
		_spr.spriteName = "btn_custom_on";
		_spr.MakePixelPerfect();
		
		UILabel _label = GetComponentInChildren<UILabel>();
		_label.color = new Color(21f/255f, 27f/255f, 32f/255f);

		CustomMgr custom = CustomMgr.Instance;
		custom.nCurrentPart = nType;
		custom.showUI();
	}
}
