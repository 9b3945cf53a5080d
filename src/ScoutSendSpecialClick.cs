/*
 * Sends the cash scout request with the selected location and closes the cash popup without
 * waiting for a reply.
 */
using UnityEngine;

public class ScoutSendSpecialClick : MonoBehaviour {

    public GameObject panel_popup_c;

    void OnClick()
    {
        AppDelegate.Instance.defaultJsonHeader(Def.CMD_SCOUT_C_SCOUT);
        // Before the tutorial is complete, the request sends 0 cash and hides the tutorial; after
        // that it sends FeeInfo.C_SCOUT.
        if (Tutorial.Instance.bTutorialComplete == false)
        {
            AppDelegate.Instance.addJson("cash", 0);
            Tutorial.Instance.hide();
        }
        else
        {
            AppDelegate.Instance.addJson("cash", FeeInfo.C_SCOUT);
        }
        
        AppDelegate.Instance.addJson("location", ScoutMgr.Instance.nSelectContinent);
        AppDelegate.Instance.send(Def.CMD_SCOUT_C_SCOUT, null, true);

        panel_popup_c.SetActive(false);
    }
}
