/*
 * Adds itself to FormationMgr.arrFormationList while enabled and removes itself on disable, so the
 * list follows the active formation slots.
 */
using UnityEngine;

public class FormationInfo : MonoBehaviour {
	public int		_idx;
	public int		_location;
	public int		_position;
	public PlayerInfo		_info;
	public GameObject		_item;
	
	
	void OnEnable() {
		FormationMgr view = FormationMgr.Instance;
		view.arrFormationList.Add(this);
	}
	
	void OnDisable() {
		FormationMgr view = FormationMgr.Instance;
		view.arrFormationList.Remove(this);
	}
}
