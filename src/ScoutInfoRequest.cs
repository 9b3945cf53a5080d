/*
 * Asks the server for scout data when shown, then fills the level, experience bar and scouting
 * button from UserInfo. While a scout is running, it counts the remaining minutes down once a
 * minute. The callback also registers this component in ScoutMgr so other code can reach it.
 */
using UnityEngine;
using System.Collections;

public class ScoutInfoRequest : MonoBehaviour
{    
    public UILabel label_level;
    public UISlider slider_exp;
    public UISprite spr_scouting;

    public GameObject child_money;
    public GameObject child_time;

    public UILabel label_time;

    UserInfo user;
    bool bTimer = false;

    void OnEnable()
    {
        AppDelegate app = AppDelegate.Instance;
        app.defaultJsonHeader(Def.CMD_SCOUT_INFO);
        app.send(Def.CMD_SCOUT_INFO, new m_ReturnCB(showScoutUI), true);
    }

    void OnDisable()
    {
        
    }

    public void showScoutUI()
    {
        user = UserInfo.Instance;
        label_level.text = user.nScout_Level.ToString();
        // The bar shows exp over level × 10, so level 3 with 15 exp shows 0.5; a level of 0 gives
        // a float division by zero, which yields infinity or NaN instead of throwing.
        slider_exp.value = (float)user.nScout_Exp / (user.nScout_Level * 10);

        if (user.bScout == true)
        {
            // nScout_Date counts minutes, so 125 shows "02h 05m".
            label_time.text = string.Format("{0:00}h {1:00}m", user.nScout_Date / 60, user.nScout_Date % 60);
            StartCoroutine(crdTimer());
            spr_scouting.spriteName = "btn_ing_scout";
            child_money.SetActive(false);
            child_time.SetActive(true);
        }
        else
        {
            label_time.text = string.Empty;
            spr_scouting.spriteName = "btn_norma_scout";
            child_money.SetActive(true);
            child_time.SetActive(false);
        }

        ScoutMgr.Instance.scountinfo = this;
    }

    public IEnumerator crdTimer()
    {
        while (user.bScout)
        {
            // Waits 60 s of scaled game time per tick and lowers the minute count by one.
            yield return new WaitForSeconds(1 * 60);
            user.nScout_Date--;
            label_time.text = string.Format("{0:00}h {1:00}m", user.nScout_Date / 60, user.nScout_Date % 60);

            // At zero or below, the flag stays set, the finished text and running-scout button
            // appear, and the loop ends.
            if (user.nScout_Date <= 0)
            {
                user.bScout = true;
                label_time.text = "발굴완료";
                spr_scouting.spriteName = "btn_ing_scout";
                child_money.SetActive(false);
                child_time.SetActive(true);
                yield break;
            }
        }
    }
}
