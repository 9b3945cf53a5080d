/*
 * Switches the game's full-screen panels and drives the loading indicator. Awake shows the login
 * panel, deactivates the others and records the main panel as current. panelChange hides the
 * current panel, places and shows the requested one, and closes the slide menu. loading(true)
 * shows the indicator and sets a 0.4 second hold, which loading(false) counts down in a coroutine
 * before hiding it.
 */
using UnityEngine;
using System.Collections;

public class PanelMgr : MonoBehaviour {

    private static PanelMgr _instance;
    public GameObject p_top_menu;
    public GameObject p_login;
    public GameObject p_name;
    public GameObject p_main;
    public GameObject p_team;
    public GameObject p_league;
    public GameObject p_market;
    public GameObject p_shop;
    public GameObject p_rank;
    public GameObject p_vs;
    public GameObject p_scout;
    /// <summary>
    /// This is the panel that panelChange hides next. It starts as p_main even though Awake
    /// deactivates p_main.
    /// </summary>
    public GameObject p_current;
    public GameObject p_slidemenu;
    public GameObject empty_space;
    public GameObject p_toast;
    public UILabel lb_toast;
    public GameObject p_loading;
    public GameObject p_version;
    /// <summary>
    /// This field is never assigned, so panels are always placed at x 0.
    /// </summary>
    private int before_X;
    /// <summary>
    /// Each panel change parks the slide menu at x -240.
    /// </summary>
    private int after_X = 240;
    /// <summary>
    /// Seconds of display still owed to the loading indicator.
    /// </summary>
    private float fRestTime = 0;
    float LOADING_TIME = 0.4f;

    void Awake()
    {
        // Awake registers this instance directly, so Instance needs no scene search afterwards.
        _instance = this;
        p_current = p_main;
        p_login.SetActive(true);
        panelOff();
    }

    // Use this for initialization
    void Start () {
    }

    public static PanelMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(PanelMgr)) as PanelMgr;
                if (_instance == null)
                {
                    _instance = new GameObject("PanelMgr", typeof(PanelMgr)).GetComponent<PanelMgr>();
                }
            }

            return _instance;
        }
    }

    /// <summary>
    /// Leaves p_login, p_loading, p_version and p_slidemenu as they are.
    /// </summary>
    void panelOff()
    {
        p_top_menu.SetActive(false);
        p_name.SetActive(false);
        p_main.SetActive(false);
        p_team.SetActive(false);
        p_league.SetActive(false);
        p_market.SetActive(false);
        p_shop.SetActive(false);
        p_rank.SetActive(false);
        p_vs.SetActive(false);
        p_scout.SetActive(false);
        empty_space.SetActive(false);
        p_toast.SetActive(false);
    }

    /// <summary>
    /// The new panel takes the old panel's y and z, with x set to before_X. If panel_on is already
    /// current, it is deactivated and reactivated, so its OnDisable and OnEnable run again.
    /// </summary>
    public void panelChange(GameObject panel_on)
    {
        Vector3 v = Instance.p_slidemenu.transform.localPosition;
        v.x = -after_X;
        Instance.p_slidemenu.transform.localPosition = v;

        Vector3 p = Instance.p_current.transform.localPosition;
        p.x = before_X;
        Instance.p_current.transform.localPosition = p;

        p_current.SetActive(false);

        p.x = before_X;
        panel_on.transform.localPosition = p;
        panel_on.SetActive(true);
        p_current = panel_on;
        Instance.empty_space.SetActive(false);
    }

    /// <summary>
    /// The hold only counts down inside the coroutine. Example: loading(true) sets 0.4, and a later
    /// loading(false) hides the indicator after about four 0.1 second ticks, however long ago the
    /// indicator was shown. A second loading(false) during the countdown shares fRestTime and ends
    /// it sooner. A call with no time left hides the indicator at once. loading(true) stops a
    /// countdown still running, so the indicator stays while the new request loads.
    /// </summary>
    public void loading(bool bVisible)
    {
        if (bVisible)
        {
            StopAllCoroutines();
            p_loading.SetActive(true);
            fRestTime = LOADING_TIME;
        }
        else StartCoroutine(crtLoading());
    }

    IEnumerator crtLoading()
    {
        while (fRestTime > 0f)
        {
            fRestTime -= .1f;

            yield return new WaitForSeconds(.1f);
        }
        p_loading.SetActive(false);
    }
}
