/*
 * Switches the attached label between two fonts every three seconds, starting with nanum_font,
 * because bFont starts false.
 */
using UnityEngine;

public class fontSetting : MonoBehaviour {
    public UIFont arial_font;
    public UIFont nanum_font;

    float time = 0;

    bool bFont;
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if (time >= 3f)
        {
            if(bFont)
                GetComponent<UILabel>().font = arial_font;
            else
                GetComponent<UILabel>().font = nanum_font;

            // Resetting to 0 drops any time beyond 3 seconds.
            time = 0;
            bFont = !bFont;
        }
    }
}
