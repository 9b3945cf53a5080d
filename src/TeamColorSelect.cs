/*
 * Applies the clicked color. It stores the color's idx in UserInfo, copies its tint to the
 * selection sprite, and destroys every child in the grid's list. It then hides the grid and shows
 * the sprite.
 */
using UnityEngine;

public class TeamColorSelect : MonoBehaviour {

    public GameObject panel_grid;

    public UISprite spr_select_color;

    void OnClick() {

        TeamColorViewInfo teamcolor_viewinfo = this.gameObject.GetComponent<TeamColorViewInfo>();

        UserInfo.Instance.nTeamColor = teamcolor_viewinfo.nTeamColor;
        spr_select_color.color = teamcolor_viewinfo.spr_color.color;

        TeamColorGrid teamcolor_grid = panel_grid.GetComponent<TeamColorGrid>();

        // Destroys the children from the last index down; list keeps its now destroyed entries
        // until the grid's next OnEnable clears it.
        for (int i = teamcolor_grid.list.Count - 1; i >= 0; i--) {
            DestroyImmediate(teamcolor_grid.list[i]);
        }

        panel_grid.SetActive(false);
        spr_select_color.gameObject.SetActive(true);
    }
}
