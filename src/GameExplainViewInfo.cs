/*
 * Drives the match commentary line. Each draw call shows the home or away marker, picks a random
 * text from the language's JSON data and colours it by team. drawGoal does the same from the goal
 * entries, puts the scorer's name into the text and then blinks the marker. Texts come from
 * jsonData indexed by AppDelegate's nLang, which counts from 1.
 */
using UnityEngine;
using System.Collections;

public class GameExplainViewInfo : MonoBehaviour {
	
	public TextAsset[] jsonData;
	public string		strData;

	public UISprite		sprHome;
	public UISprite		sprAway;

	public UILabel		lb_explain;

	void Awake() {
		
	}

	/// <summary>
	/// Caches the language text only once; an nLang of 1 reads jsonData[0].
	/// </summary>
	void OnEnable() {
		if(strData == null) {
			int idx = AppDelegate.Instance.nLang;
			strData = jsonData[idx-1].text;
		}
	}
	
	public void draw(bool bHome, int teamcolor)
	{
		sprHome.cachedGameObject.SetActive(false);
		sprAway.cachedGameObject.SetActive(false);
		
		if(bHome) {
			sprHome.cachedGameObject.SetActive(true);
		} else {
			sprAway.cachedGameObject.SetActive(true);
		}
		
		int total = GALLERIO.getJsonArrayCount("home", jsonData[AppDelegate.Instance.nLang-1].text);
		// Integer Random.Range excludes its upper bound, so ran runs from 0 to total-1; when total
		// is 0 it returns 0.
		int ran = Random.Range(0, total);
		
		lb_explain.text = GALLERIO.getJsonArrayStr("text", ran);
		
		int colorCount = GALLERIO.getJsonArrayCount("team_color", DataMgr.Instance.strDicTeamColor);
		// Takes the colour from the team_color entry whose idx matches and scales 0–255 to 0–1, so
		// 255,128,0 becomes 1, 0.5, 0. With no match the label keeps its previous colour. The loop
		// does not stop early, so a later match wins.
		for(int i=0; i<colorCount; i++) {
			int idx = GALLERIO.getJsonArrayInt("idx", i);
			if(teamcolor == idx) {
				float r = GALLERIO.getJsonArrayInt("tred", i);
				float g = GALLERIO.getJsonArrayInt("tgreen", i);
				float b = GALLERIO.getJsonArrayInt("tblue", i);

                lb_explain.color = new Color(r / 255.0f, g / 255.0f, b / 255.0f);
            }
		}
	}
    public void drawGoal(bool bHome, string strName, int teamcolor)
    {
        sprHome.cachedGameObject.SetActive(false);
        sprAway.cachedGameObject.SetActive(false);

        if (bHome)
        {
            sprHome.cachedGameObject.SetActive(true);
        }
        else
        {
            sprAway.cachedGameObject.SetActive(true);
        }
        int total = GALLERIO.getJsonArrayCount("goal", jsonData[AppDelegate.Instance.nLang - 1].text);
        int ran = Random.Range(0, total);
        string replace = GALLERIO.getJsonArrayStr("text", ran);
        // The chosen text's {0} placeholder receives strName.
        lb_explain.text = string.Format(replace, strName);

        int colorCount = GALLERIO.getJsonArrayCount("team_color", DataMgr.Instance.strDicTeamColor);
        for (int i = 0; i < colorCount; i++)
        {
            int idx = GALLERIO.getJsonArrayInt("idx", i);
            if (teamcolor == idx)
            {
                float r = GALLERIO.getJsonArrayInt("tred", i);
                float g = GALLERIO.getJsonArrayInt("tgreen", i);
                float b = GALLERIO.getJsonArrayInt("tblue", i);

                lb_explain.color = new Color(r / 255.0f, g / 255.0f, b / 255.0f);
            }
        }

        StartCoroutine(crtGoalMotion(bHome));
    }

    /// <summary>
    /// Five off/on cycles of 0.1 s each, about one second in all, ending with the marker shown.
    /// </summary>
    IEnumerator crtGoalMotion(bool bHome)
    {
        int total = 5;
        for (int i = 0; i < total; i++)
        {
            if (bHome) sprHome.cachedGameObject.SetActive(false);
            else sprAway.cachedGameObject.SetActive(false);
            yield return new WaitForSeconds(0.1f);

            if (bHome) sprHome.cachedGameObject.SetActive(true);
            else sprAway.cachedGameObject.SetActive(true);
            yield return new WaitForSeconds(0.1f);
        }
    }
}
