/*
 * Labels for the team, name and a count in one player record row.
 */
using UnityEngine;

public class PlayerRecordViewInfo : MonoBehaviour
{
	public UILabel lb_team;
	public UILabel lb_name;
	public UILabel lb_count;
}
