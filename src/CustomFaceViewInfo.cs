/*
 * Holds a background sprite and a selection sprite for one cell, with no behaviour.
 */
using UnityEngine;

public class CustomFaceViewInfo : MonoBehaviour {
	
	public UISprite spr_bg;
	public UISprite spr_select;
}
