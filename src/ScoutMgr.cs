/*
 * Scene singleton shared by the scout screens. It holds the popup panels, the face and profile
 * prefabs, the nSelectContinent value sent as "location" with scout requests, and the
 * ScoutInfoRequest that last showed scout data.
 */
using UnityEngine;

public class ScoutMgr : MonoBehaviour {

    private static ScoutMgr _instance;


    public int nScoutType = 0;

    public GameObject panel_popup_player;
    public GameObject panel_confirm;
    public ScoutInfoRequest scountinfo;

    public GameObject Prefab_Player_Face, Prefab_playerInfo;

    public int nSelectContinent = 1;

    public static ScoutMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(ScoutMgr)) as ScoutMgr;

                if (_instance == null)
                {
                    _instance = new GameObject("ScoutMgr").AddComponent<ScoutMgr>();
                }
            }
            return _instance;
        }
    }

}
