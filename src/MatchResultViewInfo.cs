/*
 * Public label fields for the home and away name, record and rank and a versus label of one match
 * result row.
 */
using UnityEngine;

public class MatchResultViewInfo : MonoBehaviour
{
	public UILabel lb_h_name;
	public UILabel lb_h_record;
	public UILabel lb_h_rank;

	public UILabel lb_a_name;
	public UILabel lb_a_record;
	public UILabel lb_a_rank;

	public UILabel lb_vs;

	public void draw ()
	{
	}
}
