// Stand-in for NGUI's older MonoBehaviour Localization: instance, languages (TextAssets named after
// the languages, each holding "key = value" lines), currentLanguage (loads that asset) and Get(key)
// (the value, else the key itself). The current language is kept in PlayerPrefs "Language", as the
// game never sets it again after the first run. Written from the project's calls.
using System.Collections.Generic;
using UnityEngine;

public class Localization : MonoBehaviour
{
    static Localization mInstance;
    public TextAsset[] languages;
    readonly Dictionary<string, string> table = new Dictionary<string, string>();
    string language;

    public static Localization instance
    {
        get
        {
            if (mInstance == null) mInstance = FindObjectOfType(typeof(Localization)) as Localization;
            return mInstance;
        }
    }

    void Awake()
    {
        mInstance = this;
        if (language == null && languages != null && languages.Length > 0)
            currentLanguage = PlayerPrefs.GetString("Language", languages[0].name);
    }

    public string currentLanguage
    {
        get { return language; }
        set
        {
            table.Clear();
            language = value;
            PlayerPrefs.SetString("Language", value);
            if (languages == null) return;
            foreach (TextAsset asset in languages)
                if (asset != null && asset.name == value)
                    foreach (string line in asset.text.Split('\n'))
                    {
                        int eq = line.IndexOf(" = ");
                        if (eq > 0) table[line.Substring(0, eq).Trim()] = line.Substring(eq + 3).TrimEnd('\r');
                    }
        }
    }

    public string Get(string key)
    {
        string value;
        return key != null && table.TryGetValue(key, out value) ? value : key;
    }
}
