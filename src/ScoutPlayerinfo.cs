/*
 * When enabled, draws the player stored in AppDelegate's scount_info into the ScoutMgr face and
 * profile prefabs, assigning _info before calling init and then drawProfile.
 */
using UnityEngine;

public class ScoutPlayerinfo : MonoBehaviour {

    AppDelegate app;
    ScoutMgr mgr;

    PlayerInfo _info;
    void OnEnable()
    {
        app = AppDelegate.Instance;
        mgr = ScoutMgr.Instance;

        _info = app.scount_info;

        FaceMgr fm = mgr.Prefab_Player_Face.GetComponent<FaceMgr>();
        fm.faceDraw(_info);

        ProfileViewInfo pvi = mgr.Prefab_playerInfo.GetComponent<ProfileViewInfo>();
        pvi._info = _info;
        pvi.init();
        pvi.drawProfile();
    }
}
