/*
 * Drives the formation tab. Enabling it refreshes the temp player list, lays out the user's
 * formation and rebuilds the grid of formation choices. A click switches over from the player tab
 * and restyles both buttons. OnDisable empties the shared slot and player lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShowFormationList : MonoBehaviour {

	public GameObject Panel_formation;
	
	public GameObject Prefab_Change_Formation;
	FormationMgr fmgr;
	public UIImageButton btn_player;

	void Awake() {
		UIImageButton btn = gameObject.GetComponent<UIImageButton>();
		btn.normalSprite = "btn_menu_on";
		btn.GetComponentInChildren<UISprite>().spriteName = "btn_menu_on";
		btn.GetComponentInChildren<UILabel>().color = new Color(0, 0, 0);
	}
	
	void OnEnable () {
		fmgr = FormationMgr.Instance;
		fmgr.tex_btn_change.SetActive(false);
		fmgr.tex_btn_vs.SetActive(false);
		
		// Both coroutines start in the same frame and each waits 0.1 seconds, building the layout
		// and the grid independently.
		StartCoroutine(delayFormation());
		StartCoroutine(removePlayerList());
	}
	
	public IEnumerator delayFormation() {
		yield return new WaitForSeconds(0.1f);
		// A new list is built from CopyData's result, so sorting or clearing the temp list leaves
		// arrPlayerList's order untouched.
		fmgr.arrPlayerTempList = new List<PlayerInfo>(Lib.CopyData<List<PlayerInfo>>(AppDelegate.Instance.arrPlayerList));
		
		fmgr.scrAbilityCompare.OnEnable();
		
		FormationUI scr = Panel_formation.GetComponent<FormationUI>();
		StartCoroutine(scr.showFormation(UserInfo.Instance.nFormation));
	}
	
	void OnDisable () {
		fmgr.arrFormationList.Clear();
		fmgr.arrPlayerTempList.Clear();
	}

	void OnClick () {
		// A click while the formation grid is already open does nothing, so the grid is not
		// rebuilt.
		if (fmgr.panel_grid_formation.activeSelf) {
			return;
		}
		
		UIImageButton btn = gameObject.GetComponent<UIImageButton>();
		btn.normalSprite = "btn_menu_on";
		btn.GetComponentInChildren<UISprite>().spriteName = "btn_menu_on";
		btn.GetComponentInChildren<UILabel>().color = new Color(0, 0, 0);
		
		btn_player.normalSprite = "btn_menu_off";
		btn_player.GetComponentInChildren<UISprite>().spriteName = "btn_menu_off";
		btn_player.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);
		
		fmgr.panel_grid_player.SetActive(false);
		
		fmgr.tex_btn_change.SetActive(false);
		fmgr.tex_btn_vs.SetActive(false);
		fmgr.panel_grid_formation.SetActive(true);
		StartCoroutine(removePlayerList());
	}
	
	public IEnumerator removePlayerList() {
		bool bExist = false;
		// DestroyImmediate makes childCount drop inside the loop; a deferred Destroy would leave
		// the count unchanged this frame and the loop would never end. The loop finishes before
		// the first yield.
		while(!bExist) {
			if (fmgr.panel_grid_formation.transform.childCount > 0) {
				DestroyImmediate(fmgr.panel_grid_formation.transform.GetChild(0).gameObject);
			}
			else {
				bExist = true;
			}
		}
		
		yield return new WaitForSeconds(0.1f);
		
		showChangeList();
	}

	/// <summary>
	/// Builds one grid item per name in listFormation, in list order, then repositions the grid.
	/// </summary>
	void showChangeList () {
		int len = fmgr.listFormation.Count;
		for (int size=0; size<len; size++) {
			GameObject obj = NGUITools.AddChild(fmgr.panel_grid_formation, Prefab_Change_Formation);
			
			FormationGridViewInfo scr = obj.GetComponent<FormationGridViewInfo>();
			scr.initFormation(fmgr.listFormation[size]);
		}
		
		fmgr.panel_grid_formation.GetComponent<UIGrid>().Reposition();
	}
}
