/*
 * Fills a popup list with localized options from a JSON asset and, when the user picks one, writes
 * that option's idx into the TradeMgr filter chosen by nType, then resets the filter page. Start
 * and OnChange build the same section key and language key, so both read the same entries.
 */
using UnityEngine;

[RequireComponent(typeof(UIPopupList))]
public class ResultTermClick : MonoBehaviour {
    public TextAsset jsonData;
    public string strData;
    /// <summary>
    /// Selects both the JSON section (1 position, 2 age, 3 day, 4 price, 5 order, 6 terms) and the
    /// TradeMgr field that OnChange sets.
    /// </summary>
    public int nType;

    UIPopupList mList;
    string strName = string.Empty;
    
    void Start() {
        strData = jsonData.text;

        mList = GetComponent<UIPopupList>();
        strName = string.Empty;
        if(nType == 1) strName = "position";
        else if(nType == 2) strName = "age";
        else if(nType == 3) strName = "day";
        else if(nType == 4) strName = "price";
        else if(nType == 5) strName = "order";
		else if(nType == 6) strName = "terms";
        
        string strLang = string.Empty;
        // Korean uses the plain text key, and any language without a key of its own falls back to
        // text_en.
        if(AppDelegate.Instance.nLang == Def.LANG_KR) strLang = "text";       
        else if(AppDelegate.Instance.nLang == Def.LANG_EN) strLang = "text_en";       
        else if(AppDelegate.Instance.nLang == Def.LANG_JP) strLang = "text_jp";       
        else if(AppDelegate.Instance.nLang == Def.LANG_PO) strLang = "text_po";       
        else if(AppDelegate.Instance.nLang == Def.LANG_ES) strLang = "text_es";       
        else if(AppDelegate.Instance.nLang == Def.LANG_FR) strLang = "text_fr";       
        else strLang = "text_en";       

        // The count is fetched with the section name and data, while each item string is read with
        // only the language key and index.
        for(int i=0; i < GALLERIO.getJsonArrayCount(strName, strData); i++) {
            mList.items.Add(GALLERIO.getJsonArrayStr(strLang, i));
        }
        mList.value = GALLERIO.getJsonArrayStr(strLang, 0);

        // The handler is added after the initial value is set, so that first assignment does not
        // run OnChange.
        EventDelegate.Add(mList.onChange, OnChange);
    }

    void OnChange() {
        strName = string.Empty;
        if(nType == 1) strName = "position";
        else if(nType == 2) strName = "age";
        else if(nType == 3) strName = "day";
        else if(nType == 4) strName = "price";
        else if(nType == 5) strName = "order";
		else if(nType == 6) strName = "terms";

        string strLang = string.Empty;
        if(AppDelegate.Instance.nLang == Def.LANG_KR) strLang = "text";       
        else if(AppDelegate.Instance.nLang == Def.LANG_EN) strLang = "text_en";       
        else if(AppDelegate.Instance.nLang == Def.LANG_JP) strLang = "text_jp";       
        else if(AppDelegate.Instance.nLang == Def.LANG_PO) strLang = "text_po";       
        else if(AppDelegate.Instance.nLang == Def.LANG_ES) strLang = "text_es";       
        else if(AppDelegate.Instance.nLang == Def.LANG_FR) strLang = "text_fr";       
        else strLang = "text_en";       

        for(int i=0; i < GALLERIO.getJsonArrayCount(strName, strData); i++) {
            // Matches by displayed text, so the first entry whose localized text equals the
            // selection wins; if none matches, no filter changes.
            if(mList.value.Equals(GALLERIO.getJsonArrayStr(strLang, i))) {
                // For nType 5 the idx becomes a flag that is true only when idx is 0; other types
                // store the idx as is.
                if(nType == 1) TradeMgr.Instance.nFilterPos = GALLERIO.getJsonArrayInt("idx", i);
                else if(nType == 2) TradeMgr.Instance.nFilterAge = GALLERIO.getJsonArrayInt("idx", i);
                else if(nType == 3) TradeMgr.Instance.nFilterDay = GALLERIO.getJsonArrayInt("idx", i);
                else if(nType == 4) TradeMgr.Instance.nFilterPrice = GALLERIO.getJsonArrayInt("idx", i);
                else if(nType == 5) TradeMgr.Instance.bFilterOrder = GALLERIO.getJsonArrayInt("idx", i)==0;
                else if(nType == 6) TradeMgr.Instance.nFilterTerms = GALLERIO.getJsonArrayInt("idx", i);
                break;
            }
        }

        // Runs whether or not a match was found.
        TradeMgr.Instance.nFilterPage = 0;
    }
}
