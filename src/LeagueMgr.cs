/*
 * Lazily resolved singleton for the league panels. Instance first searches the scene and, if none
 * is found, creates a new GameObject with this component.
 */
using UnityEngine;

public class LeagueMgr : MonoBehaviour {
	public GameObject panel_teaminfo;
	public GameObject panel_matchinfo;
	
	private static LeagueMgr _instance;
	
	public static LeagueMgr Instance {
        get {
            // Unity's bool operator also treats a destroyed instance as missing.
            if (!_instance) {
                _instance = FindObjectOfType(typeof(LeagueMgr)) as LeagueMgr;
                // If it is still null, create a new instance
                if (!_instance) {
                    GameObject obj = new GameObject("LeagueMgr");
                    _instance = obj.AddComponent(typeof(LeagueMgr)) as LeagueMgr;
                }
            }
            return _instance;
        }
    }
}
