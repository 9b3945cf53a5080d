/*
 * Switches a two-page view between the record page (1/2) and the goal page (2/2), and reopens on
 * the record page whenever it is enabled.
 */
using UnityEngine;

public class RecordChangeClick : MonoBehaviour {

    public GameObject record, goal;
    public UILabel lb_page;

    void OnEnable()
    {
        goal.SetActive(false);
        record.SetActive(true);
        lb_page.text = "1/2";
    }

    void OnClick()
    {
        // The page is decided by goal's active state alone, and record is always set to the
        // opposite.
        if (goal.activeSelf == true)
        {
            //record
            goal.SetActive(false);
            record.SetActive(true);
            lb_page.text = "1/2";
        }
        else
        {
            goal.SetActive(true);
            record.SetActive(false);
            lb_page.text = "2/2";
        }
    }


}
