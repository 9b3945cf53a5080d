/*
 * Handles a click on one of four tab buttons: it sets the matching localized description, redraws
 * all four buttons in their off style, then redraws the clicked one in its on style, and records
 * the choice in ScoutMgr.nSelectContinent.
 */
using UnityEngine;

public class ContinentClick : MonoBehaviour {
    /// <summary>
    /// One-based button number from 1 to 4; it picks the description and is used as nType-1 to
    /// index btn and sprRight, so nType 3 lights btn[2].
    /// </summary>
    public int nType;
	public UILabel label_text;
	public UIImageButton[] btn;
	public UISprite[] sprRight;

	void OnClick() {
		if(nType == 1) label_text.text = AppDelegate.Instance.localStr("골키퍼 영입 확률증가");
		else if(nType == 2) label_text.text = AppDelegate.Instance.localStr("수비수 영입 확률증가");
		else if(nType == 3) label_text.text = AppDelegate.Instance.localStr("미드필더 영입 확률증가");
		else if(nType == 4) label_text.text = AppDelegate.Instance.localStr("공격수 영입 확률증가");

		// 버튼 상태 모두 비활성
		Color color = new Color(0.17647058f, 0.17647058f, 0.17647058f);
		// Both arrays need at least four entries; every button is reset first so only the clicked
		// one ends up highlighted.
		for(int i = 0; i < 4; i++) {
			UILabel label = btn[i].GetComponentInChildren<UILabel>();
			label.color = color;
			label.effectColor = new Color(0.74117647f, 0.85882352f, 1.0f);

			UISprite spr = btn[i].GetComponentInChildren<UISprite>();
			spr.spriteName = "btn_scout_off";
			btn[i].normalSprite = "btn_scout_off";
			sprRight[i].spriteName = "scout_off";
			sprRight[i].MakePixelPerfect();
		}

		// 현재 버튼 활성화
		UILabel labelOn = btn[nType-1].GetComponentInChildren<UILabel>();
		labelOn.color = new Color(1.0f, 1.0f, 1.0f);
		labelOn.effectColor = new Color(0.34509803f, 0.8666666f, 1.0f);
		
		UISprite sprOn = btn[nType-1].GetComponentInChildren<UISprite>();
		sprOn.spriteName = "btn_scout_on";
		btn[nType-1].normalSprite = "btn_scout_on";
		sprRight[nType-1].spriteName = "scout_on";
		sprRight[nType-1].MakePixelPerfect();

		ScoutMgr mgr = ScoutMgr.Instance;
		mgr.nSelectContinent = nType;
	}
}
