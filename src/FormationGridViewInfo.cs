/*
 * Shows one player's summary in a formation grid cell, with a selection highlight that can be
 * switched on and off and a title label.
 */
using UnityEngine;

public class FormationGridViewInfo : MonoBehaviour {
	
	public UISprite spr_bg;

    public UILabel lb_name;
    public UISprite spr_pos;
    public UILabel lb_pos;
    public UISprite spr_grade;

    public UILabel lb_fw;
    public UILabel lb_mf;
    public UILabel lb_df;

    public UILabel lb_title;

    public UITexture tex_select;

	public void init(PlayerInfo info)
	{
		lb_name.text = info._name;
		
		lb_pos.text = info.getPositionName(true);

		spr_pos.spriteName = info.getPositionSpriteName(true);
		spr_grade.width = info.getGradeWidthSize();

		// Main position 1 is treated as goalkeeper: FW and MF read zero and the keeper value goes
		// into the third label. Other players divide their line sums by 7, 7 and 6, so an FW sum
		// of 560 shows FW:80.
		if(info._pos_main == 1)
        {
			lb_fw.text = "FW:0";
			lb_mf.text = "MF:0";
			lb_df.text = "GK:" + info._stat.getGK();
		} else {
			lb_fw.text = "FW:" + (info._stat.getFW()/7);
			lb_mf.text = "MF:" + (info._stat.getMF()/7);
			lb_df.text = "DF:" + (info._stat.getDF()/6);
		}
	}

	public void draw(bool bSelect) {
		tex_select.gameObject.SetActive(bSelect);
	}

	public void initFormation(string str) {
		lb_title.text = str;
	}
}
