/*
 * Holds a color sprite and a team color number, which starts at 1, for one color choice.
 */
using UnityEngine;

public class TeamColorViewInfo : MonoBehaviour {

	public UISprite spr_color;
	public int nTeamColor = 1;
	
}
