using UnityEngine;

public class ScoutSendSpecialClick : MonoBehaviour {

    public GameObject panel_popup_c;

    void OnClick()
    {
        AppDelegate.Instance.defaultJsonHeader(33);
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
        AppDelegate.Instance.send(33, null, true);

        panel_popup_c.SetActive(false);
    }
}
