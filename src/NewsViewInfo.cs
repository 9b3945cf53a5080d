/*
 * Draws one news list row from its NewsInfo. initDraw styles the row by its read flag, gives the
 * NewsRead component on the select button the same data, and stores the row in _info._item. draw
 * later switches the row between unread, read and selected looks.
 */
using UnityEngine;

public class NewsViewInfo : MonoBehaviour
{
	/// <summary>
	/// States for draw; any value other than READ_FALSE and READ_TRUE draws the selected look.
	/// </summary>
	public static int READ_FALSE = 0;
	public static int READ_TRUE = 1;
	public static int READ_SELECT = 2;

	public NewsInfo _info;

	public UISprite spr_bg;
	public UISprite spr_select;
	public UISprite spr_icon;
	public UILabel lb_title;
	public UIButton btn_select;

	public void initDraw ()
	{
		if (_info._bRead) {
			// Read rows get the check background and a grey title, unread rows a darker title.
			// MakePixelPerfect resizes the icon to its new sprite.
			spr_bg.spriteName = "list_check";
			lb_title.color = new Color (0.38039216f, 0.38039216f, 0.38039216f);
			spr_icon.spriteName = "list_check_icon";
			spr_icon.MakePixelPerfect ();
		} else {
			spr_bg.spriteName = "list_new";
			lb_title.color = new Color (0.1764706f, 0.1764706f, 0.1764706f);
			spr_icon.spriteName = "list_new_icon";
			spr_icon.MakePixelPerfect ();
		}

		lb_title.text = _info._title;

		NewsRead newsRead = btn_select.GetComponent<NewsRead> ();
		newsRead._info = _info;

		_info._item = this.gameObject;
	}

	public void draw (int nSelect)
	{
		if (nSelect == READ_FALSE) {
			spr_bg.spriteName = "list_new";
			lb_title.color = new Color (0.1764706f, 0.1764706f, 0.1764706f);
			spr_select.cachedGameObject.SetActive (false);
			spr_icon.cachedGameObject.SetActive (true);
		} else if (nSelect == READ_TRUE) {
			spr_bg.spriteName = "list_check";
			lb_title.color = new Color (0.38039216f, 0.38039216f, 0.38039216f);
			spr_select.cachedGameObject.SetActive (false);
			spr_icon.spriteName = "list_check_icon";
			spr_icon.MakePixelPerfect ();
			spr_icon.cachedGameObject.SetActive (true);
		} else {
			// The selected state keeps whatever background was set before and swaps the icon for
			// the selection sprite.
			lb_title.color = new Color (0.1764706f, 0.1764706f, 0.1764706f);
			spr_select.cachedGameObject.SetActive (true);
			spr_icon.spriteName = "list_check_icon";
			spr_icon.MakePixelPerfect ();
			spr_icon.cachedGameObject.SetActive (false);
		}
	}
}
