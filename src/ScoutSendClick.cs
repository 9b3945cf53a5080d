using UnityEngine;

public class ScoutSendClick : MonoBehaviour {

    public GameObject panel_popup_m;

	void OnClick()
    {
        AppDelegate.Instance.defaultJsonHeader(31);
        AppDelegate.Instance.addJson("money", FeeInfo.M_SCOUT);
        AppDelegate.Instance.addJson("location", ScoutMgr.Instance.nSelectContinent);
        AppDelegate.Instance.send(31, null, true);

        panel_popup_m.SetActive(false);
    }
}
