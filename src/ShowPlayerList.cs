/*
 * Drives the player tab. Awake registers this component with the formation manager and styles its
 * button as off. A click turns this tab on and the formation tab off, shows the change and compare
 * buttons, and rebuilds the grid of players not yet placed in a slot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ShowPlayerList : MonoBehaviour {

	public GameObject Prefab_Change_Player;
	
	FormationMgr fmgr;
	public UIImageButton btn_formation;
	
	void Awake() {
		fmgr = FormationMgr.Instance;
		fmgr.scrShowPlayerList = this;	//스크립트 외부 인스턴스 사용
		
		UIImageButton btn = gameObject.GetComponent<UIImageButton>();
		btn.normalSprite = "btn_menu_off";
		btn.GetComponentInChildren<UISprite>().spriteName = "btn_menu_off";
		btn.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);//선수선택 Off
	}
	
	void OnEnable () {
	}
	
	/// <summary>
	/// Hides the player grid whenever this object is disabled.
	/// </summary>
	void OnDisable () {
		fmgr.panel_grid_player.SetActive(false);
	}

	/// <summary>
	/// Unlike the formation tab's handler, this has no guard, so every call rebuilds the grid.
	/// </summary>
	public void OnClick () {
		UIImageButton btn = gameObject.GetComponent<UIImageButton>();
		btn.normalSprite = "btn_menu_on";
		btn.GetComponentInChildren<UISprite>().spriteName = "btn_menu_on";
		btn.GetComponentInChildren<UILabel>().color = new Color(0, 0, 0);
		
		btn_formation.normalSprite = "btn_menu_off";
		btn_formation.GetComponentInChildren<UISprite>().spriteName = "btn_menu_off";
		btn_formation.GetComponentInChildren<UILabel>().color = new Color(1, 1, 1);
		
		fmgr.panel_grid_formation.SetActive(false);
		
		fmgr.tex_btn_change.SetActive(true);
		fmgr.tex_btn_vs.SetActive(true);
		fmgr.panel_grid_player.SetActive(true);
		StartCoroutine(removePlayerList());
	}
	
	public IEnumerator removePlayerList() {
		bool bExist = false;
		while(!bExist) {
			// Destroying immediately lets childCount fall inside the loop. It also means the empty
			// check after building counts only new items.
			if (fmgr.panel_grid_player.transform.childCount > 0) {
				DestroyImmediate(fmgr.panel_grid_player.transform.GetChild(0).gameObject);
			}
			else {
				bExist = true;
			}
		}
		
		yield return new WaitForSeconds(0.1f);
		
		showChangeList();
	}

	void showChangeList () {
		// Sorts the shared temp list in place by _pos_main, highest first; every other reader of
		// arrPlayerTempList sees this order.
		fmgr.arrPlayerTempList.Sort(delegate(PlayerInfo x, PlayerInfo y) {
	    	return y._pos_main.CompareTo(x._pos_main);
		});
		
		int size = fmgr.arrPlayerTempList.Count;
		for (int i=0; i<size; i++) {
			PlayerInfo pInfo = fmgr.arrPlayerTempList[i];
			
			//다른 포메이션에 배치된 선수는 제외한다
			if (pInfo._formation != Formation.FOR_NONE) {
				continue;
			}
			
			GameObject obj = NGUITools.AddChild(fmgr.panel_grid_player, Prefab_Change_Player);
			
			FormationGridViewInfo scr = obj.GetComponent<FormationGridViewInfo>();
			scr.init(pInfo);
			
			UIButton plyBtn = obj.GetComponentInChildren<UIButton>();
			FormationPlayerClick plyClick = plyBtn.GetComponent<FormationPlayerClick>();
			plyClick._info = pInfo;
		}
		
		// Nothing is added when the list is empty or every player is already placed; a toast then
		// shows for 2.5 seconds.
		if (fmgr.panel_grid_player.transform.childCount == 0) {
			AppDelegate.Instance.showPopupToast("후보선수가 없습니다.", 2.5f);
		}
		
		fmgr.panel_grid_player.GetComponent<UIGrid>().Reposition();
	}
}
