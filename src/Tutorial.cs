/*
 * Shows tutorial steps by number: a text box with typed text, an optional popup, a hand pointer
 * and a next button. Each step is a record in the "tutorial" array of DataMgr.strDicTutorial,
 * found by its idx field, with posx, posy, appear, action and text. show fills and places the box,
 * and draw sizes it to the text. TypeWriter, TutorialNext and TutorialDepth read nTutorialNumber,
 * bAppear and bTextAppear to type the text, advance the steps and raise widgets.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {

    private static Tutorial _instance;

    public GameObject panel_tutorial;
    public UISprite spr_hand;
    public UISprite spr_box;
    public UILabel lb_text;
    public UIImageButton btn_next;
    public GameObject popup;

    /// <summary>
    /// Current step; TutorialDepth compares against it every fixed frame.
    /// </summary>
    public int nTutorialNumber;
    /// <summary>
    /// Highest step shown so far; 0 at start.
    /// </summary>
    int nTutorialHighNumber;
    public bool bTutorialComplete;
    /// <summary>
    /// The step's appear flag. When true, TypeWriter shows the next button once the text is typed.
    /// </summary>
    public bool bAppear;
    /// <summary>
    /// Set by TypeWriter when the text finishes typing; TutorialNext ignores clicks until then.
    /// </summary>
    public bool bTextAppear;

    /// <summary>
    /// Members without an initializer take the previous value plus one, so _33_FILTER is 32,
    /// _35_SEARCH 33, _45_C_SCOUT 41 and _46_TUTORIAL_COMPLETE 42.
    /// </summary>
    public enum tutoNum
    {
        _1_LOGIN = 1,
        _2_JOIN,
        _3_NAME,
        _4_NEWS,
        _10_MENU = 10,
        _11_DETAIL,
        _13_FORMATION = 13,
        _17_PLAYER = 17,
        _18_DETAIL_PLAYER,
        _25_MENU = 25,
        _26_MENU_LEAGUE,
        _27_LEAGUE_SELECT,
        _30_MENU_MARKET = 30,
        _31_MARKET,
        _33_FILTER,
        _35_SEARCH,
        _39_MENU = 39,
        _40_SCOUT,
        _45_C_SCOUT,
        _46_TUTORIAL_COMPLETE
    }

    public void hide()
    {
        panel_tutorial.SetActive(false);
    }

    /// <summary>
    /// strAdded, when given, replaces {0} in the step's text.
    /// </summary>
    public void show(int num, string strAdded = null)
    {

        nTutorialNumber = num;
        // Steps up to 3 may be shown again, but a later step at or below the highest one reached
        // is hidden. Example: with the high mark at 10, show(10) hides the panel, while show(11)
        // shows step 11 and raises the mark to 11. nTutorialNumber is already updated even when
        // the step is hidden.
        if (nTutorialNumber > (int)tutoNum._3_NAME && nTutorialHighNumber >= nTutorialNumber)
        {
            hide();
            return;
        }

        nTutorialHighNumber = nTutorialNumber;
        bTextAppear = false;

        popup.transform.localPosition = new Vector3(0, 0, 0);

        bAppear = getTutorialAppear(num);
        // The popup opens when either the step's appear flag or its action flag is true.
        if (bAppear)
            popup.SetActive(true);
        else if (getTutorialPopup(num))
        {
            popup.SetActive(true);
        }
        else
            popup.SetActive(false);

        string strText = null;
        if (strAdded != null)
            strText = string.Format(getTutorialMsg(num), strAdded);
        else
            strText = getTutorialMsg(num);

        // A step with no record leaves the label text as it was.
        if (strText!=null)
        {
            lb_text.text = strText;
            // Gives the TypeWriter the new text to type.
            lb_text.GetComponent<TypeWriter>().mLabel.text = strText;
            lb_text.GetComponent<TypeWriter>().mText = strText;
        }
        spr_box.gameObject.SetActive(true);

        // Toggling the panel off and on makes its components receive OnDisable and OnEnable again,
        // even when it was already active.
        panel_tutorial.SetActive(false);
        panel_tutorial.SetActive(true);
        // Both stay hidden here. TypeWriter shows the button, and TutorialDepth shows the hand for
        // widgets marked bHand.
        btn_next.gameObject.SetActive(false);
        spr_hand.gameObject.SetActive(false);

        // A step without a record puts the box at (0, 0).
        spr_box.transform.localPosition = getTutorialPosition(num);

        draw();
    }

    /// <summary>
    /// Sizes the box to the label and places the next button relative to the box's origin. Example:
    /// a box at (100, 200) with a 200 by 60 label becomes 235 by 100, and the button goes to (360,
    /// 122).
    /// </summary>
    public void draw()
    {
        spr_box.width = (int)lb_text.localSize.x + 35;
        spr_box.height = (int)lb_text.localSize.y + 40;

        Vector3 nPos = new Vector3(spr_box.transform.localPosition.x + spr_box.width + 25, spr_box.transform.localPosition.y - spr_box.height + 22, spr_box.transform.localPosition.z);
        btn_next.transform.localPosition = nPos;

        BoxCollider boxcol = spr_box.GetComponent<BoxCollider>();
        boxcol.size = new Vector3(spr_box.width, spr_box.height, boxcol.size.z);
        // Centres the collider for a box whose origin is its top-left corner, so a 235 by 100 box
        // gets centre (117.5, -50).
        boxcol.center = new Vector3(boxcol.size.x / 2, -(boxcol.size.y / 2), boxcol.center.z);
    }

    /// <summary>
    /// Called by TutorialNext for steps 9, 24 and 47; other numbers do nothing. Step 9 moves the
    /// popup to y 692 and hides the box and button. Step 24 hides the tutorial. Step 47 sends
    /// request 110 and hides it.
    /// </summary>
    public void tutorialAction(int num)
    {
        if (num == 9)
        {
            popup.SetActive(true);
            popup.transform.localPosition = new Vector3(0, 692, 0);

            spr_box.gameObject.SetActive(false);
            btn_next.gameObject.SetActive(false);
        }
        else if (num == 24)
        {
            hide();
        }
        else if (num == 47)
        {
            AppDelegate app = AppDelegate.Instance;
            app.defaultJsonHeader(Def.CMD_TUTORIAL_COMPLETE);
            app.send(Def.CMD_TUTORIAL_COMPLETE, null, true);
            hide();
        }
    }

    /// <summary>
    /// Each lookup scans records until idx matches, and the array count is evaluated again on every
    /// loop pass. No match gives the zero vector.
    /// </summary>
    public Vector3 getTutorialPosition(int number)
    {
        Vector3 v = new Vector3();

        for (int i = 0; i < GALLERIO.getJsonArrayCount("tutorial", DataMgr.Instance.strDicTutorial); i++)
        {
            int nidx = GALLERIO.getJsonArrayInt("idx", i);
            if (number == nidx)
            {
                v.x = GALLERIO.getJsonArrayInt("posx", i);
                v.y = GALLERIO.getJsonArrayInt("posy", i);
                return v;
            }
        }
        return v;
    }

    /// <summary>
    /// Returns false when no record matches.
    /// </summary>
    public bool getTutorialAppear(int number)
    {
        bool result=false;

        for (int i = 0; i < GALLERIO.getJsonArrayCount("tutorial", DataMgr.Instance.strDicTutorial); i++)
        {
            int nidx = GALLERIO.getJsonArrayInt("idx", i);
            if (number == nidx)
            {
                result = GALLERIO.getJsonArrayBool("appear", i);
                return result;
            }
        }
        return result;
    }

    /// <summary>
    /// Reads the action flag, which show uses to open the popup; false when no record matches.
    /// </summary>
    public bool getTutorialPopup(int number)
    {
        bool result = false;

        for (int i = 0; i < GALLERIO.getJsonArrayCount("tutorial", DataMgr.Instance.strDicTutorial); i++)
        {
            int nidx = GALLERIO.getJsonArrayInt("idx", i);
            if (number == nidx)
            {
                result = GALLERIO.getJsonArrayBool("action", i);
                return result;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns null when no record matches.
    /// </summary>
    public string getTutorialMsg(int number)
    {
        string str=null;

        for (int i = 0; i < GALLERIO.getJsonArrayCount("tutorial", DataMgr.Instance.strDicTutorial); i++)
        {
            int nidx = GALLERIO.getJsonArrayInt("idx", i);
            if (number == nidx)
            {
                str = GALLERIO.getJsonArrayStr("text", i);
                return str;
            }
        }
        return str;
    }

    /// <summary>
    /// Finds the scene's Tutorial, or creates one with no references set.
    /// </summary>
    public static Tutorial Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(Tutorial)) as Tutorial;
                if (_instance == null)
                {
                    _instance = new GameObject("Tutorial", typeof(Tutorial)).GetComponent<Tutorial>();
                }
            }

            return _instance;
        }
    }
}
