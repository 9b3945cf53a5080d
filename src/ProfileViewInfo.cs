/*
 * Shows one player's profile from _info: header values, the 21 ability numbers and the match, goal
 * and assist counts, then colors each ability by size. init must run once before drawProfile,
 * because drawProfile colors only the labels that init placed in arrAbillity. It reads each
 * label's text back as a number after writing it.
 */
using System.Collections;
using UnityEngine;

public class ProfileViewInfo : MonoBehaviour
{
	public PlayerInfo _info;
	public UISprite t_sprNation;
	public UISprite t_sprGrade;
	public UISlider t_sliderCondition;
	
	public UILabel t_lb_nation;
	public UILabel t_lb_name;
	public UILabel t_lb_team;
	public UILabel t_lb_age;
	public UILabel t_lb_height;
	public UILabel t_lb_pos;
	public UILabel t_lb_contract;
	public UILabel t_lb_condition;
	
	public UILabel ml_lb_shooting;
	public UILabel ml_lb_finishing;
	public UILabel ml_lb_technique;
	public UILabel ml_lb_passing;
	public UILabel ml_lb_marking;
	public UILabel ml_lb_positioning;
	public UILabel ml_lb_setpiece;
	
	public UILabel mc_lb_bravery;
	public UILabel mc_lb_influence;
	public UILabel mc_lb_determination;
	public UILabel mc_lb_aggression;
	public UILabel mc_lb_creativity;
	public UILabel mc_lb_decisions;
	public UILabel mc_lb_teamwork;
	
	public UILabel mr_lb_balance;
	public UILabel mr_lb_strength;
	public UILabel mr_lb_agility;
	public UILabel mr_lb_pace;
	public UILabel mr_lb_stamina;
	public UILabel mr_lb_fitness;
	public UILabel mr_lb_keeper;

	public UILabel b1_lb_season_match;
	public UILabel b1_lb_cham_match;
	public UILabel b1_lb_total;
	public UILabel b2_lb_season_goal;
	public UILabel b2_lb_cham_goal;
	public UILabel b2_lb_total;
	public UILabel b3_lb_season_as;
	public UILabel b3_lb_cham_as;
	public UILabel b3_lb_total;
	
	/// <summary>
	/// Filled by init in the same order the abilities are drawn; calling init again adds every
	/// label a second time.
	/// </summary>
	public ArrayList arrAbillity = new ArrayList (21);
	
	/// <summary>
	/// Grey for values of 50 or less, black above.
	/// </summary>
	static Color color1 = new Color (0.4117647f, 0.4117647f, 0.4117647f);
	static Color color2 = new Color (0.0f, 0.0f, 0.0f);
	static Color color3 = new Color (0.0f, 0.0f, 0.0f);
	
	public void init ()
	{
		if (arrAbillity == null)
			return;
		
		// Seven technical, seven mental and seven physical labels, 21 in all, the same divisor
		// getGradeWidthSize uses.
		arrAbillity.Add (ml_lb_shooting);
		arrAbillity.Add (ml_lb_finishing);
		arrAbillity.Add (ml_lb_technique);
		arrAbillity.Add (ml_lb_passing);
		arrAbillity.Add (ml_lb_marking);
		arrAbillity.Add (ml_lb_positioning);
		arrAbillity.Add (ml_lb_setpiece);
       
		arrAbillity.Add (mc_lb_bravery);
		arrAbillity.Add (mc_lb_influence);
		arrAbillity.Add (mc_lb_determination);
		arrAbillity.Add (mc_lb_aggression);
		arrAbillity.Add (mc_lb_creativity);
		arrAbillity.Add (mc_lb_decisions);
		arrAbillity.Add (mc_lb_teamwork);
		
		arrAbillity.Add (mr_lb_balance);
		arrAbillity.Add (mr_lb_strength);
		arrAbillity.Add (mr_lb_agility);
		arrAbillity.Add (mr_lb_pace);
		arrAbillity.Add (mr_lb_stamina);
		arrAbillity.Add (mr_lb_fitness);
		arrAbillity.Add (mr_lb_keeper);
	}
	
	public void drawProfile ()
	{
		t_sprNation.spriteName = _info.getFlag ();
		t_sprGrade.width = _info.getGradeWidthSize ();
		// Condition is a percentage, so 85 sets the slider to 0.85 and the label to 85%.
		t_sliderCondition.value = _info._condition * 0.01f;
		t_lb_condition.text = _info._condition + "%";
		
		t_lb_name.text = _info._name;
		t_lb_pos.text = _info.getPositionName (true);
		t_lb_nation.text = _info._nation;
		t_lb_team.text = _info._team;
		
		// Age and contract years get a localized unit suffix from localStr.
		t_lb_age.text = _info._age + AppDelegate.Instance.localStr ("세");
		t_lb_contract.text = _info._contract + AppDelegate.Instance.localStr ("년");

		// The contract label is placed 5 units past the right end of the age label, using its
		// current size, so this must come after the age text is set.
		Vector3 pos = t_lb_contract.transform.localPosition;
		pos.x = t_lb_age.transform.localPosition.x + t_lb_age.localSize.x + 5;
		t_lb_contract.transform.localPosition = pos;

		// A contract of exactly 1 is drawn in red, any other value in black.
		if (_info._contract == 1) {
			t_lb_contract.color = new Color (0.7490196f, 0.19607843f, 0.16078432f);
		} else {
			t_lb_contract.color = new Color (0.0f, 0.0f, 0.0f);
		}

		t_lb_height.text = _info._height + "cm " + _info._weight + "kg";
		
		ml_lb_shooting.text = _info._stat.t_shooting.ToString ();
		ml_lb_finishing.text = _info._stat.t_finishing.ToString ();
		ml_lb_technique.text = _info._stat.t_technique.ToString ();
		ml_lb_passing.text = _info._stat.t_passing.ToString ();
		ml_lb_marking.text = _info._stat.t_marking.ToString ();
		ml_lb_positioning.text = _info._stat.t_positioning.ToString ();
		ml_lb_setpiece.text = _info._stat.t_setpiece.ToString ();
		
		mc_lb_bravery.text = _info._stat.m_bravery.ToString ();
		mc_lb_influence.text = _info._stat.m_influence.ToString ();
		mc_lb_determination.text = _info._stat.m_determination.ToString ();
		mc_lb_aggression.text = _info._stat.m_aggression.ToString ();
		mc_lb_creativity.text = _info._stat.m_creativity.ToString ();
		mc_lb_decisions.text = _info._stat.m_decisions.ToString ();
		mc_lb_teamwork.text = _info._stat.m_teamwork.ToString ();
		
		mr_lb_balance.text = _info._stat.p_balance.ToString ();
		mr_lb_strength.text = _info._stat.p_strength.ToString ();
		mr_lb_agility.text = _info._stat.p_agility.ToString ();
		mr_lb_pace.text = _info._stat.p_pace.ToString ();
		mr_lb_stamina.text = _info._stat.p_stamina.ToString ();
		mr_lb_fitness.text = _info._stat.p_fitness.ToString ();
		mr_lb_keeper.text = _info._stat.p_keeper.ToString ();

		// The total columns add the total and cham counts, while the middle column shows the vs
		// counts.
		b1_lb_season_match.text = _info._record.season_match.ToString ();
		b1_lb_cham_match.text = _info._record.vs_match.ToString ();
		b1_lb_total.text = (_info._record.total_match + _info._record.cham_match).ToString ();
		
		b2_lb_season_goal.text = _info._record.season_goal.ToString ();
		b2_lb_cham_goal.text = _info._record.vs_goal.ToString ();
		b2_lb_total.text = (_info._record.total_goal + _info._record.cham_goal).ToString ();
		
		b3_lb_season_as.text = _info._record.season_as.ToString ();
		b3_lb_cham_as.text = _info._record.vs_as.ToString ();
		b3_lb_total.text = (_info._record.total_as + _info._record.cham_as).ToString ();
       
		UILabel lb;
		// Each ability label is parsed back from the text just written, so stats must print as
		// plain integers, or int.Parse throws; above 50 the label turns black, otherwise grey.
		for (int i=0; i<arrAbillity.Count; i++) {
			lb = arrAbillity [i] as UILabel;
			if (int.Parse (lb.text) > 50) {
				lb.color = color2;
				lb.color = color3;
			} else {
				lb.color = color1;
			}
		}
	}
}
