/*
 * Decides at startup whether to ask for a language. With no saved Language1 value it shows only
 * the language panel. Otherwise it applies the saved language the way LanguageClick does and opens
 * login and the tutorial.
 */
using UnityEngine;

public class LanguageMgr : MonoBehaviour
{
	public GameObject panel_lang;
	public GameObject panel_login;
	public GameObject panel_tuto;

	void Awake(){
		DataMgr dataMgr = DataMgr.Instance; 
	
		string str = PlayerPrefs.GetString ("Language1",string.Empty);
		
		if( str.Equals (string.Empty )){
			panel_lang.SetActive (true);
			panel_login.SetActive (false);
		}else{
			DataMgr.Instance.setTutorialLanguage( PlayerPrefs.GetString ("Language1","English"));
			AppDelegate.Instance.setLanguage (PlayerPrefs.GetString ("Language1","English"));

			panel_lang.SetActive (false);
			panel_login.SetActive (true);

			panel_tuto.SetActive (true);

			Tutorial.Instance.show(1, null);
		}
	}
}
