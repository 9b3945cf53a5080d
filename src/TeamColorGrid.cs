/*
 * Builds the team color choices each time it is enabled. Each entry of the team_color JSON array
 * gets one prefab, tinted with the entry's RGB values and tagged with its idx. Each prefab is also
 * given this grid's panel and the selection sprite, and every child is kept in list so
 * TeamColorSelect can destroy them.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 팀 컬러 상점 컬러 정보 출력
/// </summary>
public class TeamColorGrid : MonoBehaviour {

    public GameObject grid;
    public GameObject prefab_teamcolor;

    public GameObject panel_grid;

    public UISprite spr_select_color;

    public List<GameObject> list = new List<GameObject>();

    void OnEnable() {

        float fRed = 0f;
        float fGreen = 0f;
        float fBlue = 0f;

        // Clearing list drops the old references without destroying any objects; TeamColorSelect
        // destroys the children when a color is picked.
        list.Clear();

        for (int i = 0; i < GALLERIO.getJsonArrayCount("team_color", DataMgr.Instance.strDicTeamColor); i++) {

            int nTeamColor = GALLERIO.getJsonArrayInt("idx", i);

            fRed = GALLERIO.getJsonArrayInt("bred", i);
            fGreen = GALLERIO.getJsonArrayInt("bgreen", i);
            fBlue = GALLERIO.getJsonArrayInt("bblue", i);

            // Integer channels from 0 to 255 are divided as floats into Unity's 0 to 1 range, so
            // 255, 128, 0 gives about (1, 0.502, 0).
            Color objectColor = new Color(fRed / 255, fGreen / 255, fBlue / 255);

            GameObject child = NGUITools.AddChild(grid, prefab_teamcolor);

            TeamColorViewInfo teamcolor = child.GetComponent<TeamColorViewInfo>();
            teamcolor.spr_color.color = objectColor;
            // The idx stored here is what TeamColorSelect copies into UserInfo.nTeamColor.
            teamcolor.nTeamColor = nTeamColor;

            TeamColorSelect teamcolor_select = child.GetComponent<TeamColorSelect>();
            teamcolor_select.panel_grid = panel_grid;
            teamcolor_select.spr_select_color = spr_select_color;

            list.Add(child);
        }

        // Reposition runs after all children exist so the UIGrid lays them out in one pass.
        grid.GetComponent<UIGrid>().Reposition();
    }
}
