/*
 * Shows frames per second: Update counts frames in windows of about one second, and OnGUI writes
 * the last full count to a label.
 */
using UnityEngine;

public class FPSDisplayScript : MonoBehaviour {
    public UILabel label;

    float timeA;
    public int fps;
    public int lastFPS;

    // Use this for initialization
    void Start () {
        timeA = Time.realtimeSinceStartup;
        DontDestroyOnLoad(this);
    }
	
	// Update is called once per frame
	void Update () {
        if (Time.realtimeSinceStartup - timeA <= 1)
        {
            fps++;
        }
        else
        {
            // The +1 counts the frame that crosses the one-second mark, so 59 frames counted
            // inside the window show as 60.
            lastFPS = fps + 1;
            timeA = Time.realtimeSinceStartup;
            fps = 0;
        }
    }

    void OnGUI()
    {
        label.text = "FPS:" + lastFPS;
    }
}
