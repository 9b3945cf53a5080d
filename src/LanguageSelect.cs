/*
 * Fills a popup list with the names of the localization's language assets and preselects the
 * current language. It switches the language whenever another entry is picked.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelect : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();
		
		// With no language assets the popup keeps its own items but still drives the language.
		if (Localization.instance != null && Localization.instance.languages != null && Localization.instance.languages.Length > 0)
		{
			mList.items.Clear();
			
			for (int i = 0, imax = Localization.instance.languages.Length; i < imax; ++i)
			{
				TextAsset asset = Localization.instance.languages[i];
				if (asset != null) mList.items.Add(asset.name);
			}
			mList.value = Localization.instance.currentLanguage;
		}

		EventDelegate.Add(mList.onChange, OnChange);
	}
	
	void OnChange()
	{
		if (Localization.instance != null) Localization.instance.currentLanguage = UIPopupList.current.value;
	}
}
