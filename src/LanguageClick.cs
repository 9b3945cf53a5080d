/*
 * On click, saves the current localization language and passes it to DataMgr and AppDelegate. It
 * then hides the language panel, shows the login and tutorial panels and calls Tutorial.show with
 * 1.
 */
using UnityEngine;

public class LanguageClick : MonoBehaviour {

	public GameObject panel_lang;
	public GameObject panel_login;
	public GameObject panel_tuto;

	void OnClick(){

		PlayerPrefs.SetString ("Language1",Localization.instance.currentLanguage);

		DataMgr.Instance.setTutorialLanguage (Localization.instance.currentLanguage);
		AppDelegate.Instance.setLanguage (Localization.instance.currentLanguage);

		panel_login.SetActive (true);
		panel_lang.SetActive (false); 

		panel_tuto.SetActive (true);

		Tutorial.Instance.show (1, null);

	}

}
