/*
 * Fills one of two player panels for a side-by-side comparison, then redraws every stat row using
 * both selected players. The panel's nSelect decides which FormationMgr slot, _infoSelect1 or
 * _infoSelect2, receives the player, so two instances of this view share the pair through the
 * manager. After setting the header from the given player, each call redraws all 21 rows, so a
 * change on either side refreshes the whole comparison.
 */
using UnityEngine;

public class FormationDetailViewInfo : MonoBehaviour {
	/// <summary>
	/// A value of 1 stores the player in _infoSelect1; any other value stores it in _infoSelect2.
	/// </summary>
	public int nSelect;

	public UILabel lb_name;
	public UILabel lb_pos;
	
	public UISprite spr_pos;
	public UISprite spr_grade;
	public UISprite spr_nation;

	/// <summary>
	/// Must hold at least 21 objects, each carrying a FormationDetailStatViewInfo; the index order
	/// fixes which stat each row shows.
	/// </summary>
	public GameObject[]		child_stat;

	public void draw(PlayerInfo info)
	{
		FormationMgr	fmgr = FormationMgr.Instance;
		
		if(nSelect==1)
			fmgr._infoSelect1 = info;
		else
			fmgr._infoSelect2 = info;
		
		lb_name.text	= info._name;
		lb_pos.text		= info.getPositionName(true);
		
		spr_pos.spriteName		= info.getPositionSpriteName(true);
		spr_grade.width			= info.getGradeWidthSize();
		spr_nation.spriteName	= info.getFlag();

		// Until the other side has been chosen its slot is empty, so a new PlayerInfo is created
		// there and the rows below can read _stat on both sides.
		if(fmgr._infoSelect1 == null) fmgr._infoSelect1 = new PlayerInfo();
		if(fmgr._infoSelect2 == null) fmgr._infoSelect2 = new PlayerInfo();

		// Rows 0–6 take the t_ stats, rows 7–13 the m_ stats and rows 14–20 the p_ stats. In each
		// row the _infoSelect1 value fills the left label and sets the bar's share.
		FormationDetailStatViewInfo	view = child_stat[0].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.t_shooting, fmgr._infoSelect2._stat.t_shooting);
		
		view = child_stat[1].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.t_finishing, fmgr._infoSelect2._stat.t_finishing);
		
		view = child_stat[2].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.t_technique, fmgr._infoSelect2._stat.t_technique);
		
		view = child_stat[3].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.t_passing, fmgr._infoSelect2._stat.t_passing);
		
		view = child_stat[4].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.t_marking, fmgr._infoSelect2._stat.t_marking);
		
		view = child_stat[5].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.t_positioning, fmgr._infoSelect2._stat.t_positioning);
		
		view = child_stat[6].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.t_setpiece, fmgr._infoSelect2._stat.t_setpiece);
		
		view = child_stat[7].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.m_bravery, fmgr._infoSelect2._stat.m_bravery);
		
		view = child_stat[8].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.m_influence, fmgr._infoSelect2._stat.m_influence);
		
		view = child_stat[9].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.m_determination, fmgr._infoSelect2._stat.m_determination);
		
		view = child_stat[10].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.m_aggression, fmgr._infoSelect2._stat.m_aggression);
		
		view = child_stat[11].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.m_creativity, fmgr._infoSelect2._stat.m_creativity);
		
		view = child_stat[12].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.m_decisions, fmgr._infoSelect2._stat.m_decisions);
		
		view = child_stat[13].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.m_teamwork, fmgr._infoSelect2._stat.m_teamwork);
		
		view = child_stat[14].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.p_balance, fmgr._infoSelect2._stat.p_balance);
		
		view = child_stat[15].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.p_strength, fmgr._infoSelect2._stat.p_strength);
		
		view = child_stat[16].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.p_agility, fmgr._infoSelect2._stat.p_agility);
		
		view = child_stat[17].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.p_pace, fmgr._infoSelect2._stat.p_pace);
		
		view = child_stat[18].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.p_stamina, fmgr._infoSelect2._stat.p_stamina);
		
		view = child_stat[19].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.p_fitness, fmgr._infoSelect2._stat.p_fitness);
		
		view = child_stat[20].GetComponent<FormationDetailStatViewInfo>();
		view.draw(fmgr._infoSelect1._stat.p_keeper, fmgr._infoSelect2._stat.p_keeper);
	}
}
