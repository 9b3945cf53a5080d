/*
 * Holds the raw text of the team color data and of the tutorial data for the chosen language, both
 * read from TextAssets set in the inspector. Awake copies the team color text once.
 * setTutorialLanguage must run before any tutorial lookup, because Tutorial reads strDicTutorial
 * on every query. Instance returns the scene's DataMgr or creates a bare one when none exists.
 */
using UnityEngine;
using System;

public class DataMgr : MonoBehaviour {

    private static DataMgr _instance;
    public TextAsset teamColor;
    /// <summary>
    /// Slots 0 to 6 are read, so the array needs at least seven assets.
    /// </summary>
    public TextAsset[] tutorial;

    public string strDicTeamColor;
    /// <summary>
    /// Stays empty until setTutorialLanguage is called.
    /// </summary>
    public string strDicTutorial;

    public DataMgr()
    {
    }

    /// <summary>
    /// Searches the scene first and creates a new GameObject only when no DataMgr is found.
    /// </summary>
    public static DataMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(DataMgr)) as DataMgr;
                if (_instance == null)
                {
                    _instance = new GameObject("DataMgr", typeof(DataMgr)).GetComponent<DataMgr>();
                }
            }

            return _instance;
        }
    }

    void Awake()
    {
        strDicTeamColor = teamColor.text;
    }

    /// <summary>
    /// Seven exact language names map to slots 0 to 6. Any other name, including one with different
    /// casing, falls back to slot 1, the same slot English uses.
    /// </summary>
    public void setTutorialLanguage(string strlang)
    {
        if (strlang.Equals("한국어"))
        {
            strDicTutorial = tutorial[0].text;
        }
        else if (strlang.Equals("English"))
        {
            strDicTutorial = tutorial[1].text;
        }
        else if (strlang.Equals("日本語"))
        {
            strDicTutorial = tutorial[2].text;
        }
        else if (strlang.Equals("Português"))
        {
            strDicTutorial = tutorial[3].text;
        }
        else if (strlang.Equals("Español"))
        {
            strDicTutorial = tutorial[4].text;
        }
        else if (strlang.Equals("Français"))
        {
            strDicTutorial = tutorial[5].text;
        }
        else if (strlang.Equals("Deutsch"))
        {
            strDicTutorial = tutorial[6].text;
        }
        else
        {
            strDicTutorial = tutorial[1].text;
        }
    }
}
