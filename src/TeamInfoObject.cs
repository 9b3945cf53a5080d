/*
 * Gives scene-wide access, through Instance, to two player panels and two prefabs set in the
 * inspector. Instance finds the component in the scene or creates a new one whose references are
 * all unset.
 */
using UnityEngine;

public class TeamInfoObject : MonoBehaviour {

    private static TeamInfoObject _instance;

    public GameObject panel_player;
    public GameObject panel_popup_player;
    public GameObject Prefab_Player_Face;
    public GameObject Prefab_playerInfo;

    public static TeamInfoObject Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(TeamInfoObject)) as TeamInfoObject;
                if (_instance == null)
                {
                    _instance = new GameObject("TeamInfoObject", typeof(TeamInfoObject)).GetComponent<TeamInfoObject>();
                }
            }

            return _instance;
        }
    }
}
