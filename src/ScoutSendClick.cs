/*
 * Sends a scout request with the money fee and the selected location, passes no reply callback,
 * and closes the money popup at once.
 */
using UnityEngine;

public class ScoutSendClick : MonoBehaviour {

    public GameObject panel_popup_m;

	void OnClick()
    {
        AppDelegate.Instance.defaultJsonHeader(Def.CMD_SCOUT_SEND);
        AppDelegate.Instance.addJson("money", FeeInfo.M_SCOUT);
        AppDelegate.Instance.addJson("location", ScoutMgr.Instance.nSelectContinent);
        AppDelegate.Instance.send(Def.CMD_SCOUT_SEND, null, true);

        panel_popup_m.SetActive(false);
    }
}
