/*
 * Runs the client's whole exchange with the game server and keeps the client-side copies of its
 * data: the player, news, trade, match, team, shop and rank lists. Outgoing requests are built in
 * one shared Hashtable: defaultJsonHeader clears it and writes the common header, addJson appends
 * fields, and send hands it to GALLERIO. Every reply, together with the callback passed to send,
 * comes back through ResponseCB. ResponseCB branches on the reply's "code" value, updates
 * UserInfo, MatchResultInfo and the lists, and for some codes sends the next request in a chain.
 * FixedUpdate handles the back key, and showPopupToast shows the short pop-up messages used
 * throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;//정규표현식
using UnityEngine;

/// <summary>
/// One component is the shared instance, reached through Instance. It must exist before any request
/// is sent, because Awake is where the GALLERIO callbacks are registered.
/// </summary>
public class AppDelegate : MonoBehaviour
{
    /// <summary>
    /// Set by the first back-key press on the main panel. FixedUpdate clears it again after two
    /// seconds, which is the window for a second press to quit.
    /// </summary>
    private static bool bExit = false;
    static AppDelegate app;
    /// <summary>
    /// Single request body shared by every request. Because it is shared, the header, fields and
    /// send call for one request must run without another request being built between them.
    /// </summary>
    private Hashtable hashWeb;
    /// <summary>
    /// Holds a return callback; the code shown never reads or writes it.
    /// </summary>
    private m_ReturnCB m_returnCB;
    Localization local;

    public int nLang = 0;
    public int APP_IDENTIFIER = 0;
    /// <summary>
    /// Empty until a login or sign-up reply supplies it. From then on defaultJsonHeader copies it
    /// into every request as "logintime".
    /// </summary>
    private string m_strLoginTime;
    /// <summary>
    /// strId and strPw are filled only from a successful sign-up reply, and nothing shown reads
    /// them.
    /// </summary>
    private string strId;
    private string strPw;

    /// <summary>
    /// Server user index. It is zero until a login or sign-up reply sets it, and it is sent as
    /// "useridx" in every header. PvP matches also use it as the home side.
    /// </summary>
    public int m_iMyID = 0;
    public int m_iGender = 0;

    PanelMgr panel_mgr;
    UserInfo user;
    MatchResultInfo matchResultInfo;

    /// <summary>
    /// Each list is rebuilt from a server reply in ResponseCB. The capacities given here are only
    /// starting sizes; the lists grow past them. Entries that own a UI GameObject in _item have it
    /// destroyed before their list is cleared, so the widgets and the list stay in step.
    /// </summary>
    public List<NewsInfo> arrNewsList = new List<NewsInfo>(30);
    public List<PlayerInfo> arrPlayerList = new List<PlayerInfo>(30);
    public List<PlayerInfo> arrTeamPlayerList = new List<PlayerInfo>(11);
    public List<PlayerInfo> arrTradeList = new List<PlayerInfo>(50);
    public List<MatchInfo> arrMatchList = new List<MatchInfo>(38);
    public List<TeamInfo> arrTeamList = new List<TeamInfo>(20);
    public List<ShopInfo> arrShopList = new List<ShopInfo>(18);
    public List<RankInfo> arrRankList = new List<RankInfo>(50);

    /// <summary>
    /// Created on the first CMD_TEAM_INFO reply and reused after that.
    /// </summary>
    public TeamHistoryInfo teamHistoryInfo;
    /// <summary>
    /// The scouted player waiting for the user's decision. It is set to the last entry of a scout
    /// reply and cleared by CMD_SCOUT_CANCEL. CMD_SCOUT_COMPLETE reads it, so it must still be set
    /// when that reply arrives.
    /// </summary>
    public PlayerInfo scount_info = null;
    /// <summary>
    /// Raw text of the last server reply, kept so other components can read fields that this class
    /// does not parse.
    /// </summary>
    public string tempData;

    /// <summary>
    /// Set only when a code-100 reply requires an update, just before the version panel is shown.
    /// </summary>
    public string strUpdateUrl;

    //매칭 대기시간 변수
    public int nTimeDay = 0; public int nTimeHour = 0; public int nTimeMin = 0; //대기로딩 패널 시간변수
    /// <summary>
    /// Must be assigned in the scene before a code-111 reply arrives, because that branch writes to
    /// it without a null check.
    /// </summary>
    public UILabel Timerlabel; //대기로딩 패널 시간레이블

    private void Awake()
    {
        // Assigned before anything else, so that Instance returns this component rather than
        // searching for or creating another one.
        app = this;
        // Camera.aspect is width divided by height. Fixing it at 0.6 keeps the view taller than it
        // is wide on any screen shape.
        GetComponentInChildren<Camera>().aspect = 0.6f;
        Application.targetFrameRate = 60;
        panel_mgr = PanelMgr.Instance;
        user = UserInfo.Instance;
        matchResultInfo = MatchResultInfo.Instance;
        // Routes every HTTP reply to ResponseCB and every transport failure to HttpErrorCB. No
        // request can be handled until this runs.
        GALLERIO.Instance.setCallBack(ResponseCB, HttpErrorCB);

        hashWeb = new Hashtable();
        m_iMyID = 0;
        m_iGender = 0;

        // Sent as "identifier" in every header; its value comes from JWNetworkBrg.
        APP_IDENTIFIER = JWNetworkBrg.GetInstance().getIdentifier();
        m_strLoginTime = string.Empty;
        local = Localization.instance;
        SoundManager.Instance.PlayBGM("bgm");
    }

    /// <summary>
    /// Lazy accessor. It returns the component that Awake stored if there is one. Otherwise it
    /// searches the scene, and as a last resort creates a new GameObject carrying the component.
    /// </summary>
    public static AppDelegate Instance
    {
        get
        {
            if (app == null)
            {
                // Covers calls made before this component's Awake has run.
                app = FindObjectOfType(typeof(AppDelegate)) as AppDelegate;
                if (app == null)
                {
                    // Adding the component runs its Awake, which assigns app; GetComponent then
                    // returns that same instance.
                    app = new GameObject ("AppDelegate", typeof(AppDelegate)).GetComponent<AppDelegate>();
                }
            }
            return app;
        }
    }

    /// <summary>
    /// Seconds since the first back-key press. It only counts while bExit is true.
    /// </summary>
    static float fExitTime = 0;

    void FixedUpdate()
    {
        if (bExit)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so this adds one physics
            // step per call.
            fExitTime += Time.deltaTime;
        }
        // Closes the double-press window. For example, first press at t=0, then fExitTime passes
        // 2.0 about two seconds later and both values reset, so a press after that starts over.
        if (bExit && fExitTime > 2.0f)
        {
            bExit = false;
            fExitTime = 0f;
        }

        // The Menu key is checked first and does nothing, so a frame where Menu is pressed skips
        // the Escape handling.
        if (Input.GetKeyDown (KeyCode.Menu)) {
		}
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Back on the main panel means quit on a double press; on any other panel it returns
            // to main.
            if (PanelMgr.Instance.p_current == PanelMgr.Instance.p_main)
            {
                // This is the second press within the window. Application.Quit has no effect in
                // the editor.
                if (bExit && fExitTime < 2.0f)
                {
                    Application.Quit();
                }
                // This is the first press. The toast asks for another press, but the window is the
                // two seconds tracked above.
                if (!bExit)
                {
                    bExit = true;
                    showPopupToast(localStr("한번더 누르시면 종료됩니다."), 2.5f);
                }
            }
            else
            {
                // Leaving a panel is blocked until the tutorial is finished, so the tutorial
                // cannot be skipped with the back key.
                if (Tutorial.Instance.bTutorialComplete == false)
                {
                    showPopupToast(localStr("튜토리얼을 먼저 완료해주세요."), 2.5f);
                    return;
                }

                PanelMgr.Instance.panelChange(PanelMgr.Instance.p_main);

            }
        }
    }

    /// <summary>
    /// Looks up a localization key, for example the Korean message keys used below. A null key
    /// returns an empty string instead of calling Localization.
    /// </summary>
    public string localStr(string str)
    {
        if (str != null)
            return local.Get(str);
        else
            return string.Empty;
    }

    /// <summary>
    /// Must be called first for every request. It empties hashWeb, so anything added for an earlier
    /// request is lost, and then writes the common fields: command code, error 0, user index,
    /// identifier, login time, language and the client version.
    /// </summary>
    public void defaultJsonHeader(int CMD_TYPE)
    {
        hashWeb.Clear();
        hashWeb.Add("code", CMD_TYPE);
        hashWeb.Add("error", 0);
        hashWeb.Add("useridx", m_iMyID);
        hashWeb.Add("identifier", APP_IDENTIFIER);
        hashWeb.Add("logintime", m_strLoginTime);
        hashWeb.Add("lang",nLang);
        hashWeb.Add("ver",APP.VERSION);

    }

    /// <summary>
    /// Hashtable.Add throws ArgumentException on a key that is already present. Adding a header key
    /// such as "code", or the same field twice, fails. Each field may be added once after
    /// defaultJsonHeader.
    /// </summary>
    public void addJson(string key, int intVal)
    {
        hashWeb.Add(key, intVal);
    }

    public void addJson(string key, string strVal)
    {
        hashWeb.Add(key, strVal);
    }

    /// <summary>
    /// Sends hashWeb as it stands at this moment. rtcb is handed to GALLERIO and comes back to
    /// ResponseCB along with the reply; it runs only when the reply's error is 0.
    /// </summary>
    public void send(int type, m_ReturnCB rtcb = null ,bool bLoading = true)
    {
        // With bLoading true the loading overlay is shown. ResponseCB and HttpErrorCB both hide
        // it, so every reply path clears it again.
        if(bLoading == true)
            panel_mgr.loading(true);

        //  보내려는 전문을 대입
        GALLERIO.Instance.send(hashWeb, rtcb);
    }

    /// <summary>
    /// Called by GALLERIO when a request fails. It hides the overlay and shows a fixed English
    /// message; the request's callback is never run.
    /// </summary>
    public void HttpErrorCB()
    {
        panel_mgr.loading(false);
		app.showPopupToast("Error. Please reconnect.", 2.5f);
    }


    private void CloseGame()
    {
        Application.Quit();
        
    }


    /// <summary>
    /// Central reply dispatcher. It reads "code" and "error" and runs the branch for that code.
    /// Early returns on error codes or redirects skip the final callback; otherwise rtcb runs at
    /// the end when error is 0. Several branches send a follow-up request, which arrives here again
    /// later. Array reads (getJsonArrayInt/Str) take no list name, and every one here follows a
    /// getJsonArrayCount call on the list being read, so keep that order when adding fields.
    /// </summary>
    public void ResponseCB(string data, m_ReturnCB rtcb)
    {
        panel_mgr.loading(false);

        // Stored before any branch runs, so it always holds the latest reply, including error
        // replies.
        tempData = data;
         
        int code = GALLERIO.getJsonInt("code", data);
        int error = GALLERIO.getJsonInt("error", data);

        // Error 1000 stops all handling with a reconnect message; the callback does not run.
        if (error == Def.LOGIN_ERROR_AGAIN)
        {
			app.showPopupToast("Error. Please reconnect.", 2.5f);
            return;
        }
       
        // Version check. For example, APP.VERSION 3 and newversion 4 with autoupdate 1 stores the
        // update URL, shows the version panel and returns, so no callback runs. With autoupdate 0
        // the same versions only show a toast and carry on.
        if (code == Def.CMD_VERSION)
        {
            int nAutoUpdate = GALLERIO.getJsonInt("autoupdate", data);
            int nNewVersion = GALLERIO.getJsonInt("newversion", data);
            if (nAutoUpdate == 1)
            {
                if (APP.VERSION < nNewVersion)
                {
                    strUpdateUrl = GALLERIO.getJsonStr("updateurl", data);
                    panel_mgr.p_version.SetActive(true);
                    return;
                }
            }
            else
            {
                if (APP.VERSION < nNewVersion)
                {
                    string newVer = "You need to update version " + nNewVersion;
                    app.showPopupToast(newVer, 2.5f);
                }
            }
        }

        //로그인 체크
        else if (code == Def.CMD_LOGIN)
        {
            //로그인 정보 일치 0:아이디불일치/1:정상/2:비밀번호불일치/ 
            int loginstate = GALLERIO.getJsonInt("loginstate", data);

            if (loginstate == Def.LOGIN_SUCCESS)
            {
                // Login panel is destroyed only on success; on failure it stays for another
                // attempt.
                DestroyImmediate(panel_mgr.p_login);

                // These two values go into every later request header through defaultJsonHeader,
                // so they must be stored before the requests below are sent.
                app.m_strLoginTime = GALLERIO.getJsonStr("logintime", data);
                app.m_iMyID = GALLERIO.getJsonInt("useridx", data);
                //이름이 있는지 확인
                int isName = GALLERIO.getJsonInt("name", data);
                int isTeam = GALLERIO.getJsonInt("team", data);
                // An account without a name or a team goes to the naming panel. It must pass the
                // code-3 name check before the main data is requested.
                if (isName == 0 || isTeam == 0)
                {
                    panel_mgr.p_name.SetActive(true);
                    return;
                }

                //로그인 정상
                app.defaultJsonHeader(Def.CMD_USER_INFO);
                // Starts the loading chain: the main reply (handled in the code-4 branch) requests
                // shop fees (code 6), that reply requests code 8, and the code-8 reply asks for the
                // roster (code 5), whose reply shows the main panel.
                app.send(Def.CMD_USER_INFO);
            }
            else if (loginstate == Def.LOGIN_FAIL_ID)
            {
                showPopupToast(localStr("아이디가 일치하지 않습니다."), 2.5f);
            }
            else if (loginstate == Def.LOGIN_FAIL_PW)
            {
                showPopupToast(localStr("비밀번호가 일치하지 않습니다."), 2.5f);
            }
            else
            {
                showPopupToast(localStr("실패하였습니다.다시 시도해주세요."), 2.5f);
            }

        }

        //회원가입 체크
        else if (code == Def.CMD_REGISTER)
        {
            //존재유무 0:신규/1:중복
            int isNew = GALLERIO.getJsonInt("exist", data);

            // exist 0 means the account was created. The reply's login time and user index are
            // stored the same way as after login, and naming follows at tutorial step 3.
            if (isNew == 0)
            {
                app.m_strLoginTime = GALLERIO.getJsonStr("logintime", data);
                app.m_iMyID = GALLERIO.getJsonInt("useridx", data);
                app.strId = GALLERIO.getJsonStr("id", data);
                app.strPw = GALLERIO.getJsonStr("pw", data);
                DestroyImmediate(panel_mgr.p_login);
                panel_mgr.p_name.SetActive(true);

                Tutorial.Instance.show(3);
            }
            else
            {
                showPopupToast(localStr("이미 존재하는 닉네임입니다."), 2.5f);
            }

        }

        //이름 체크
        else if (code == Def.CMD_REGISTER_NAME)
        {
            //존재유무 0:신규/1:중복
            int isNew = GALLERIO.getJsonInt("exist", data);

            if (isNew == 0)
            {
                // Name accepted: the naming panel is removed and the same main-data chain as a
                // normal login begins.
                DestroyImmediate(panel_mgr.p_name);
                app.defaultJsonHeader(Def.CMD_USER_INFO);
                app.send(Def.CMD_USER_INFO);

                Tutorial.Instance.hide();
            }
            else
            {
                showPopupToast(localStr("이미 존재하는 닉네임입니다."), 2.5f);
            }

        }

        else if (code == Def.CMD_USER_INFO)
        {
            // Main profile reply. It fills the shared UserInfo fields that the other panels read.
            user.strName = GALLERIO.getJsonStr("name", data);
            user.strTeam = GALLERIO.getJsonStr("team", data);
            user.nMoney = GALLERIO.getJsonInt("money", data);
            user.nCash = GALLERIO.getJsonInt("cash", data);
            user.nGround_Level = GALLERIO.getJsonInt("ground_level", data);
            user.nFormation = GALLERIO.getJsonInt("formation", data);

            user.nPushKey = GALLERIO.getJsonInt("pushkey", data);
            int tuto = GALLERIO.getJsonInt("tutorial", data);
            // Any nonzero "tutorial" value counts as complete. Completion here also lifts the
            // back-key and news-filter restrictions.
            Tutorial.Instance.bTutorialComplete = tuto != 0;
            if (Tutorial.Instance.bTutorialComplete == true)
                Tutorial.Instance.hide();

            // A zero push key means the server has none stored, so the device key is sent first.
            // The shop-fee request follows in either case.
            if(app.user.nPushKey == 0)
            {
                app.defaultJsonHeader(Def.CMD_PUSH_KEY);
                app.addJson("pushkey", JWNetworkBrg.GetInstance().getDevicePushKey());
                app.send(Def.CMD_PUSH_KEY);
            }

			// Continues the loading chain; the code-6 reply requests code 8.
			app.defaultJsonHeader(Def.CMD_FEE);
			app.send(Def.CMD_FEE);
        }

        else if (code == Def.CMD_USER_PLAYER_LIST)
        {
            // Full roster replace. The list is cleared and refilled from "playerlist", and only
            // then are the main panel and top menu shown.
            arrPlayerList.Clear();
            PlayerInfo[] item = addPlayer("playerlist", data);
            for (int i = 0; i < item.Length; i++)
            {
                arrPlayerList.Add(item[i]);
            }

            panel_mgr.p_main.SetActive(true);
            panel_mgr.p_top_menu.SetActive(true);
        }
        //매칭 대기시간
        else if (code == Def.CMD_SEASON_TIME)
        {
            // Worked example: d=1, h=5, m=7 gives "1day 05:07". The format "0,0" pads to at least
            // two digits, and a value of 1000 or more would get a group separator.
            nTimeDay = GALLERIO.getJsonInt("d", data);
            nTimeHour = GALLERIO.getJsonInt("h", data);
            nTimeMin = GALLERIO.getJsonInt("m", data);
            Timerlabel.text = nTimeDay + "day " + nTimeHour.ToString("0,0") + ":" + nTimeMin.ToString("0,0");
        }
        else if (code == Def.CMD_USER_PLAYER_GROWTH)
        {
            // Reply that only triggers a fresh roster request; its own data is not read.
            app.defaultJsonHeader(Def.CMD_USER_PLAYER_LIST);
            app.send(Def.CMD_USER_PLAYER_LIST);
        }
        else if (code == Def.CMD_FEE)
        {
            // Fee values are stored in static FeeInfo fields for the scout and market panels. Then
            // code 8 is requested, continuing the loading chain toward the roster.
            FeeInfo.M_SCOUT = GALLERIO.getJsonInt("m_scout", data);
            FeeInfo.C_SCOUT = GALLERIO.getJsonInt("c_scout", data);
            FeeInfo.C_CUSTOM = GALLERIO.getJsonInt("c_custom", data);
            FeeInfo.C_MARKET = GALLERIO.getJsonInt("c_market", data);

            app.defaultJsonHeader(Def.CMD_USER_PLAYER_GROWTH);
            app.send(Def.CMD_USER_PLAYER_GROWTH);
            
        }

        //뉴스리스트
        else if (code == Def.CMD_NEWS_LIST)
        {

            NewsInfo item;
            //New list --start

            for (int i = arrNewsList.Count - 1; i >= 0; i--)
            {
                item = arrNewsList[i];
                DestroyImmediate(item._item);
            }

            arrNewsList.Clear();
            NewsItem.Instance.info_select = null;
            NewsItem.Instance.info_selectNext = null;
            //New list --end
            
            int count = GALLERIO.getJsonArrayCount("newslist", data);

            // Filled in reverse, so the server's last entry comes first. For example, server order
            // a, b, c becomes the list c, b, a.
            for (int i = count - 1; i >=0; i--)
            {
                item = new NewsInfo();
                item._idx = GALLERIO.getJsonArrayInt("idx", i);
                item._title = GALLERIO.getJsonArrayStr("title", i);
                item._content = GALLERIO.getJsonArrayStr("content", i);
                item._type = GALLERIO.getJsonArrayInt("type", i);
                item._count = GALLERIO.getJsonArrayInt("count", i);
                item._bRead = GALLERIO.getJsonArrayInt("read", i) > 0;

                // Type-4 entries are left out until the tutorial is complete. After that, they
                // appear on the next news reload.
                if (Tutorial.Instance.bTutorialComplete == false && item._type == 4)
                {
                    continue;
                }

                arrNewsList.Add(item);
            }

            UIUpdate.Instance.checkNews();//경고표기
            UIUpdate.Instance.checkMatchNews();
            // During the tutorial, step 10 is shown when no news remains (newsExist hidden) and
            // step 4, with the user's name, when some does.
            if (Tutorial.Instance.bTutorialComplete == false)
            {
                if (UIUpdate.Instance.newsExist.gameObject.activeSelf == false)
                {
                    Tutorial.Instance.show(10);
                }
                else
                {
                    Tutorial.Instance.show(4, user.strName);
                }
            }

        }

        //뉴스읽음(다음뉴스 추가)
        else if (code == Def.CMD_NEWS_READ || code == Def.CMD_NEWS_GIFT_MONEY || code == Def.CMD_NEWS_TRADE || code == Def.CMD_NEWS_MATCH || code == Def.CMD_NEWS_GIFT_CASH)
        {
            // Covers all news-read replies; the extra codes 12 to 15 add a reward, a signing or a
            // match on top of marking the item read.
            int newsidx = GALLERIO.getJsonInt("newsidx", data);
            NewsItem newsItem = NewsItem.Instance;
            // info_select is dereferenced without a check, so a news entry must be selected when
            // this reply arrives.
            NewsInfo info = newsItem.info_select;
            // Only the selected entry is marked read, and only if the server confirms the same
            // index.
            if (info._idx == newsidx)
            {
                info._bRead = true;
            }

            UIUpdate.Instance.checkNews();
            if (Tutorial.Instance.bTutorialComplete == false && UIUpdate.Instance.newsExist.gameObject.activeSelf == false)
            {
                Tutorial.Instance.show(10);
            }

            UIUpdate.Instance.checkMatchNews();

            NewsViewInfo viewInfo = info._item.GetComponentInChildren<NewsViewInfo>();
            viewInfo.draw(NewsViewInfo.READ_TRUE);

            // Finds the neighbour to open next. For selection index 3, idxNext becomes 2. For index
            // 0 it is first raised to 1 and then lowered back to 0, so the first entry opens
            // itself. A selected entry missing from the list gives -1, then -2, and the lookup
            // below throws.
            int idxNext = arrNewsList.IndexOf(info);

            if (idxNext == 0)
            {
                idxNext = 1;
            }

            idxNext--;

            // The button of entry idxNext is clicked in code, but it is given info_selectNext
            // rather than that entry's own data.
            info = newsItem.info_selectNext;
            NewsInfo infoNext = arrNewsList[idxNext];

            UIButton btn = infoNext._item.GetComponentInChildren<UIButton>();
            NewsRead read = btn.GetComponent<NewsRead>();
            read._info = info;
            read.OnClick();

            // When the next entry is not the first, the list panel moves down 60 units and its
            // clip range moves up 60. Together these keep the visible window in place relative to
            // the list.
            if (idxNext != 0)
            {
                GameObject goListPanel = GameObject.Find("Panel_news_list");
                Vector3 v = goListPanel.transform.localPosition;
                v.y -= 60;
                goListPanel.transform.localPosition = v;

                UIPanel panel = goListPanel.GetComponent<UIPanel>();
                Vector4 vv = panel.clipRange;
                vv.y += 60;
                panel.clipRange = vv;
            }
            

            //보상형
            if (code == Def.CMD_NEWS_GIFT_MONEY)
            {
                // The displayed reward is added locally to the cached balance without rereading
                // the user profile. Code 15 does the same for cash.
                int reward = GALLERIO.getJsonInt("money", data);
                user.nMoney += reward;
                showPopupToast(reward + localStr("M의 보유자금 증가."), 2.5f);
            }
            else if (code == Def.CMD_NEWS_GIFT_CASH)
            {
                int reward = GALLERIO.getJsonInt("cash", data);
                user.nCash += reward;
                showPopupToast(reward + localStr("C의 보유캐쉬 증가."), 2.5f);
            }
            //영입형
            else if (code == Def.CMD_NEWS_TRADE)
            {
                // success 1 appends the signed player to the roster; any other value means the
                // player was already signed.
                int nSuccess = GALLERIO.getJsonInt("success", data);
                if (nSuccess == 1)
                {
                    PlayerInfo[] item = addPlayer("playerlist", data);
                    for (int i = 0; i < item.Length; i++)
                    {
                        arrPlayerList.Add(item[i]);
                    }
                    showPopupToast(localStr("팀의 전력이 한층더 강화되었습니다."), 2.5f);
                }
                else
                {
                    showPopupToast(localStr("이미 영입완료된 선수입니다."), 2.5f);

                }

            }
            
            //경기형
            else if (code == Def.CMD_NEWS_MATCH)
            {
                // result 0 means the match still needs its lineups, so CMD_MY_MATCH_DATA is
                // requested. Any other value requests the finished result directly.
                int result = GALLERIO.getJsonInt("result", data);
                int gameidx = GALLERIO.getJsonInt("gameidx", data);
                if (result == 0)
                {
                    // Instance returns the existing static app here, so this only rereads the same
                    // component.
                    app = Instance;
                    app.defaultJsonHeader(Def.CMD_MY_MATCH_DATA);
                    app.addJson("gameidx", gameidx);
                    app.send(Def.CMD_MY_MATCH_DATA);
                }
                else
                {
                    app = Instance;
                    app.defaultJsonHeader(Def.CMD_MY_MATCH_RESULT_INFO);
                    app.addJson("gameidx", gameidx);
                    app.send(Def.CMD_MY_MATCH_RESULT_INFO);
                }

            }
        }
        //이적시장 이적시키기
        else if (code == Def.CMD_TRADE_SELL)
        {
           //index 0으로 올것임됨.
            if (error == 1)
            {
                // Error 1 shows the server's message and stops, so the listing is not removed and
                // no callback runs.
                showPopupToast(GALLERIO.getJsonStr("msg",data), 2.5f);
                return;
            }
            int price = GALLERIO.getJsonInt("cash", data);

            // The server's "cash" value is charged to the local cash balance for listing the
            // player.
            user.nCash -= price;

            TradePanelMgr mgr = TradePanelMgr.Instance;

            // TradePanelMgr._info must still be the listed player. It is removed from the roster,
            // its widget is destroyed, and the outgoing table is re-laid out.
            arrPlayerList.Remove(mgr._info);
            mgr.Panel_popup_player.SetActive(false);
            mgr.Panel_trade_out.SetActive(true);
            DestroyImmediate(mgr._info._item);
            mgr.table_out.GetComponent<UITable>().Reposition();
            

            showPopupToast(mgr._info._name + " " + localStr("이적시장에 등록완료."), 2.5f);
        }

        //리스트
        else if (code == Def.CMD_TRADE_BUY_FILTER)
        {
            //array
            if (TradeMgr.Instance.nFilterPage == 1)
            {
                // Only page 1 clears the list. Later pages append, and the sort below then
                // reorders old and new entries together.
                PlayerInfo item;
                for (int i = arrTradeList.Count - 1; i >= 0; i--)
                {
                    item = arrTradeList[i];
                    DestroyImmediate(item._item);
                }

                arrTradeList.Clear();
            }

            // The count is read again on every pass, which also keeps "tradelist" as the list that
            // the array reads use.
            for (int i = 0; i < GALLERIO.getJsonArrayCount("tradelist", data); i++)
            {
                PlayerInfo info = new PlayerInfo();
                info._idx = GALLERIO.getJsonArrayInt("idx", i);
                info._grade = GALLERIO.getJsonArrayInt("grade", i);
                info._pos_main = GALLERIO.getJsonArrayInt("pos_main", i);
                info._name = GALLERIO.getJsonArrayStr("name", i);
                info._age = GALLERIO.getJsonArrayInt("age", i);
                info._contract = GALLERIO.getJsonArrayInt("daycount", i);
                info._money = GALLERIO.getJsonArrayInt("money", i);
                info._cash = GALLERIO.getJsonArrayInt("cash", i);
                // The server's "total" value is stored in _stat.t_finishing; trade entries carry
                // no other stats.
                info._stat.t_finishing = GALLERIO.getJsonArrayInt("total", i);

                arrTradeList.Add(info);
            }

            // nFilterTerms picks the key: 5 grade, 2 age, 3 contract days, 4 money, 1 getAllStat.
            // Any other value keeps the server order. List.Sort is not stable, so entries with
            // equal keys can swap places.
            bool isOrderAsc = TradeMgr.Instance.bFilterOrder;
            if (isOrderAsc == true)
            {
                //오름차순
                switch (TradeMgr.Instance.nFilterTerms)
                {
                    case 5:
				// This branch compares y to x, so larger values come first. For example, grades 2,
				// 5, 3 become 5, 3, 2.
				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (y._grade).CompareTo(x._grade);
                        });
                        break;
                    case 2:
				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (y._age).CompareTo(x._age);
                        });
                        break;
                    case 3:

				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (y._contract).CompareTo(x._contract);
                        });
                        break;
                    case 4:

				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (y._money).CompareTo(x._money);
                        });
                        break;
                    case 1:

				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (y._stat.getAllStat()).CompareTo(x._stat.getAllStat());
                        });
                        break;
                }
            }
            else
            {
                //내림차순
                switch (TradeMgr.Instance.nFilterTerms)
                {
                    case 5:

				// This branch compares x to y, so smaller values come first. For example, grades
				// 2, 5, 3 become 2, 3, 5.
				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (x._grade).CompareTo(y._grade);
                        });
                        break;
                    case 2:

				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (x._age).CompareTo(y._age);
                        });
                        break;
                    case 3:

				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (x._contract).CompareTo(y._contract);
                        });
                        break;
                    case 4:

				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (x._money).CompareTo(y._money);
                        });
                        break;
                    case 1:

				app.arrTradeList.Sort(delegate(PlayerInfo x, PlayerInfo y)
                        {
                            return (x._stat.getAllStat()).CompareTo(y._stat.getAllStat());
                        });
                        break;
                }
            }
        }
        //검색
        else if (code == Def.CMD_TRADE_BUY_SEARCH)
        {
            // A search always replaces the whole list, whatever the page, and applies no sort.
            PlayerInfo item;
            for (int i = arrTradeList.Count - 1; i >= 0; i--)
            {
                item = arrTradeList[i];
                DestroyImmediate(item._item);
            }
            arrTradeList.Clear();

            for (int i = 0; i < GALLERIO.getJsonArrayCount("tradelist", data); i++)
            {
                item = new PlayerInfo();
                item._idx = GALLERIO.getJsonArrayInt("idx", i);
                item._grade = GALLERIO.getJsonArrayInt("grade", i);
                item._pos_main = GALLERIO.getJsonArrayInt("pos_main", i);
                item._name = GALLERIO.getJsonArrayStr("name", i);
                item._age = GALLERIO.getJsonArrayInt("age", i);
                item._contract = GALLERIO.getJsonArrayInt("daycount", i);
                item._money = GALLERIO.getJsonArrayInt("money", i);
                item._cash = GALLERIO.getJsonArrayInt("cash", i);
                item._stat.t_finishing = GALLERIO.getJsonArrayInt("total", i);

                arrTradeList.Add(item);
            }
        }

        //구입하기
        else if (code == Def.CMD_TRADE_BUY)
        {
            
            // Any error above 0 shows the server message and stops, leaving balances and the
            // listing unchanged.
            if (error > 0)
            {
                showPopupToast(GALLERIO.getJsonStr("msg", data),2.5f);
                return;
            }

            int price = GALLERIO.getJsonInt("cash",data);
            int money = GALLERIO.getJsonInt("money",data);

            // Both currencies are charged, as the server reports them. For example, money 5000 and
            // cash 0 charge only money.
            user.nMoney -= money;
            user.nCash -= price;

            TradePanelMgr mgr = TradePanelMgr.Instance;

            // Removes the bought player from the market list and the incoming table; the player is
            // not added to the roster here.
            arrTradeList.RemoveAll(p => p._item == mgr._info._item);
            mgr.Panel_popup_player.SetActive(false);
            mgr.Panel_trade_in.SetActive(true);
            DestroyImmediate(mgr._info._item);
            mgr.table_in.GetComponent<UITable>().Reposition();

            showPopupToast(mgr._info._name + localStr("영입완료. 뉴스에서 확인가능."), 2.5f);

        }

        else if (code == Def.CMD_TRADE_DETAIL_INFO)
        {
            //선수체크
            int success = GALLERIO.getJsonInt("success", data);
            if (success == 1)
            {
                // Successful check: the first parsed player gets the listing's price, cash and
                // widget and replaces TradePanelMgr._info. This needs at least one entry in
                // "playerlist", or item[0] throws.
                PlayerInfo[] item = addPlayer("playerlist", data);
                int money = TradePanelMgr.Instance._info._money;
                int cash = TradePanelMgr.Instance._info._cash;
                item[0]._money = money;
                item[0]._cash = cash;
                item[0]._item = TradePanelMgr.Instance._info._item;
                TradePanelMgr.Instance._info = item[0];
            }
            else
            {
                showPopupToast(localStr("이미 영입완료된 선수입니다."), 2.5f);
                // Clearing rtcb stops the final callback even though error is 0, so the caller's
                // follow-up does not run for a player who is already gone.
                rtcb = null;
            }

        }

        //스카웃 정보
        else if (code == Def.CMD_SCOUT_INFO)
        {
            // bScout 1 means a scout job is active; any other value clears it. The next two
            // branches use the same mapping.
            user.nScout_Level = GALLERIO.getJsonInt("scout_level", data);
            user.nScout_Exp = GALLERIO.getJsonInt("scout_exp", data);
            user.nScout_Date = GALLERIO.getJsonInt("scoutdate", data);
            int bScout = GALLERIO.getJsonInt("bScout", data);
            if (bScout == 1)
            {
                user.bScout = true;
            }
            else
            {
                user.bScout = false;
            }
        }

        //스카웃 작전팀에게 지시하기
        else if (code == Def.CMD_SCOUT_SEND)
        {
            // Error 1 shows the message and stops before the date, flag or money are changed.
            if (error == 1)
            {
                showPopupToast(GALLERIO.getJsonStr("msg", data), 2.5f);
                return;
            }

            user.nScout_Date = GALLERIO.getJsonInt("scoutdate", data);
            int bScout = GALLERIO.getJsonInt("bScout", data);
            if (bScout == 1)
            {
                user.bScout = true;
            }
            else
            {
                user.bScout = false;
            }
            // Money is charged locally, and the scout UI is redrawn from the updated fields.
            user.nMoney -= GALLERIO.getJsonInt("money", data);

            ScoutMgr.Instance.scountinfo.showScoutUI();
        }


        //선수스카웃하기
        else if (code == Def.CMD_SCOUT_M_SCOUT)
        {
            //error 와 player idx 0
            if (error == 1)
            {
                // An error here still carries the current scout state. The UI is refreshed from it
                // and no player popup is shown.
                int bScout = GALLERIO.getJsonInt("bScout", data);
                if (bScout == 1)
                {
                    user.bScout = true;
                }
                else
                {
                    user.bScout = false;
                }

                user.nScout_Date = GALLERIO.getJsonInt("scoutdate", data);
                ScoutMgr.Instance.scountinfo.showScoutUI();
                return;
            }

            PlayerInfo[] item = addPlayer("playerlist", data);
            for (int i = 0; i < item.Length; i++)
            {
                // The loop keeps overwriting, so the last parsed player is kept. With three
                // entries the third one wins; with none, the previous value stays.
                scount_info = item[i];
            }

            ScoutMgr.Instance.panel_popup_player.SetActive(true);
            // Type 1 marks a free scout; the paid branch below sets 2, and the popup reads this to
            // tell the two apart.
            ScoutMgr.Instance.nScoutType = 1;

        }


        //특급스카웃하기
        else if (code == Def.CMD_SCOUT_C_SCOUT)
        {
            //error 와 player idx 0
            if (error == 1)
            {
                showPopupToast(GALLERIO.getJsonStr("msg", data), 2.5f);
                return;
            }
            PlayerInfo[] item = addPlayer("playerlist", data);
            for (int i = 0; i < item.Length; i++)
            {
                scount_info = item[i];
            }

            // Paid scout charges cash; the same last-entry rule applies to scount_info.
            user.nCash -= GALLERIO.getJsonInt("cash", data);
            //결과보여주기.
            ScoutMgr.Instance.panel_popup_player.SetActive(true);
            ScoutMgr.Instance.nScoutType = 2; //유료 스카웃

        }
        else if (code == Def.CMD_SCOUT_CANCEL)
        {
            //영입선택의 결과.. 받은것임.
            //선수는 선수정보. 리스트에 추가
            scount_info = null;
        }
        else if (code == Def.CMD_SCOUT_COMPLETE)
        {
            //error 와 player idx 0
            if (error == 1)
            {
                // Error 1 shows the message and stops, so scount_info is kept and no money is
                // charged.
                showPopupToast(GALLERIO.getJsonStr("msg", data), 2.5f);
                return;
            }

            user.nMoney -= GALLERIO.getJsonInt("money", data);
            // The player gets the index assigned by the server before joining the roster.
            // scount_info must not have been cleared by a CMD_SCOUT_CANCEL reply first.
            scount_info._idx = GALLERIO.getJsonInt("playeridx", data);
            arrPlayerList.Add(scount_info);
            showPopupToast(scount_info._name + localStr("스카웃완료. 뉴스에서 확인가능."), 2.5f);
        }

        //매치리스트
        else if (code == Def.CMD_LEAGUE_SCHEDULE)
        {
            MatchInfo item;
            // Destroy widgets, clear, rebuild: the fixture list is always replaced as a whole.
            for (int i = arrMatchList.Count - 1; i >= 0; i--)
            {
                item = arrMatchList[i];
                DestroyImmediate(item._item);
            }

            arrMatchList.Clear();

            for (int i = 0; i < GALLERIO.getJsonArrayCount("matchlist", data); i++)
            {
                item = new MatchInfo();
                item._nRound = GALLERIO.getJsonArrayInt("round", i);
                item._strKickTime = GALLERIO.getJsonArrayStr("kick", i);
                item._nHomeNum = GALLERIO.getJsonArrayInt("home", i);
                item._nAwayNum = GALLERIO.getJsonArrayInt("away", i);
                item._strHName = GALLERIO.getJsonArrayStr("hname", i);
                item._strAName = GALLERIO.getJsonArrayStr("aname", i);
                // _bHome compares with user.nNumber, which CMD_LEAGUE_INFO sets. Until that reply
                // has arrived, the flag uses whatever number UserInfo already holds.
                if (item._nHomeNum == user.nNumber)
                {
                    item._bHome = true;
                }
                else
                {
                    item._bHome = false;
                }
                arrMatchList.Add(item);
            }

            // Results are matched to fixtures by round number. A result whose round has no fixture
            // is ignored, and every fixture with that round gets the score and _bKick set.
            int count = GALLERIO.getJsonArrayCount("resultlist", data);

            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < arrMatchList.Count; j++)
                {
                    item = arrMatchList[j];
                    if (item._nRound == GALLERIO.getJsonArrayInt("round", i))
                    {
                        item._nHomeGoal = GALLERIO.getJsonArrayInt("hgoal", i);
                        item._nAwayGoal = GALLERIO.getJsonArrayInt("agoal", i);
                        item._bKick = true;
                    }
                }
            }
        }

        //리그랭킹 정보
        else if (code == Def.CMD_LEAGUE_INFO)
        {
            //리그티어 0/1/2
            user.nLeague = GALLERIO.getJsonInt("league", data);
            //팀그룹 랜덤 0~19
            user.nGroup = GALLERIO.getJsonInt("group", data);
            //내팀넘버 1~20
            user.nNumber = GALLERIO.getJsonInt("number", data);

            //리스트정보
            TeamInfo item;
            // CMD_LEAGUE_INFO first updates league, group and team number, then replaces the
            // standings list.
            for (int i = arrTeamList.Count - 1; i >= 0; i--)
            {
                item = arrTeamList[i];
                DestroyImmediate(item._item);
            }

            arrTeamList.Clear();
            
            for (int i = 0; i < GALLERIO.getJsonArrayCount("teamlist", data); i++)
            {
                item = new TeamInfo();
                item._rank = GALLERIO.getJsonArrayInt("rank", i);
                item._team = GALLERIO.getJsonArrayStr("team", i);
                item._season_match = GALLERIO.getJsonArrayInt("season_match", i);
                item._season_win = GALLERIO.getJsonArrayInt("season_win", i);
                item._season_draw = GALLERIO.getJsonArrayInt("season_draw", i);
                item._season_lose = GALLERIO.getJsonArrayInt("season_lose", i);
                item._season_point = GALLERIO.getJsonArrayInt("season_point", i);
                item._season_goal = GALLERIO.getJsonArrayInt("season_goal", i);
                item._season_goallose = GALLERIO.getJsonArrayInt("season_goallose", i);

                arrTeamList.Add(item);
            }
        }

        //선수능력업그레이드
        else if (code == Def.CMD_PLAYER_CUSTOM)
        {
            // Error 1 shows the message and stops before the cash charge.
            if (error == 1)
            {
                showPopupToast(GALLERIO.getJsonStr("msg", data), 2.5f);
                return;
            }

            // The upgrade cost is charged in cash. If no roster player matches playeridx, only the
            // balance changes.
            user.nCash -= GALLERIO.getJsonInt("price", data);

            int playeridx = GALLERIO.getJsonInt("playeridx", data);
            PlayerInfo item;
            for (int i = 0; i < arrPlayerList.Count; i++)
            {
                item = arrPlayerList[i];
                // The first matching player gets the server's new name and face parts; the break
                // ends the search.
                if (item._idx == playeridx)
                {
                    item._name = GALLERIO.getJsonStr("name", data);
                    item._face._face = GALLERIO.getJsonInt("face", data);
                    item._face._hair = GALLERIO.getJsonInt("hair", data);
                    item._face._eye = GALLERIO.getJsonInt("eye", data);
                    item._face._nose = GALLERIO.getJsonInt("nose", data);
                    item._face._mouth = GALLERIO.getJsonInt("mouth", data);
                    item._face._beard = GALLERIO.getJsonInt("beard", data);
                    item._face._faceShape = GALLERIO.getJsonInt("face_shape", data);
                    break;
                }
            }
        }

        //선수재계약
        else if (code == Def.CMD_PLAYER_CONTRACT)
        {
            if (error == 1)
            {
                showPopupToast(GALLERIO.getJsonStr("msg", data), 2.5f);
                return;
            }

            // Renewal is charged in money, not cash.
            user.nMoney -= GALLERIO.getJsonInt("price", data);
            
            int playeridx = GALLERIO.getJsonInt("playeridx", data);
            PlayerInfo item;
            for (int i = 0; i < arrPlayerList.Count; i++)
            {
                item = arrPlayerList[i];
                if (item._idx == playeridx)
                {
                    // Days are added, not replaced. For example, 10 remaining plus a reply
                    // "contract" of 30 gives 40.
                    item._contract += GALLERIO.getJsonInt("contract", data);
                    break;
                }
            }
        }

        //선수방출
        else if (code == Def.CMD_PLAYER_EXPIRE)
        {
            if (error == 1)
            {
                showPopupToast(GALLERIO.getJsonStr("msg", data), 2.5f);
                return;
            }

            // Error 1 above stops before anything is removed.
            int playeridx = GALLERIO.getJsonInt("playeridx", data);
            PlayerInfo item;
            for (int i = 0; i < arrPlayerList.Count; i++)
            {
                item = arrPlayerList[i];
                if (item._idx == playeridx)
                {
                    DestroyImmediate(item._item);
                    // Removing inside the for loop is only done right before the break, so the
                    // loop never continues over the shortened list.
                    arrPlayerList.Remove(item);
                    showPopupToast(item._name + localStr("방출완료. 뉴스에서 확인가능."), 2.5f);
                    break;
                }
            }
        }

        //스코어정보
        else if (code == Def.CMD_OTHER_MATCH_DATA)
        {
            // Error 1 shows the message and stops before the lineups are cleared.
            if (error == 1)
            {
                showPopupToast(GALLERIO.getJsonStr("msg", data), 2.5f);
                return;
            }

            // Both lineups are cleared and rebuilt with position, condition and all stats, but no
            // face or record data.
            matchResultInfo.arrHomeList.Clear();
            matchResultInfo.arrAwayList.Clear();
                         
            matchResultInfo.nGameIdx = GALLERIO.getJsonInt("gameidx", data);
            matchResultInfo.nLeague = GALLERIO.getJsonInt("league", data);
            matchResultInfo.nGroup = GALLERIO.getJsonInt("group", data);
            matchResultInfo.nRound = GALLERIO.getJsonInt("round", data);

            matchResultInfo.nHomeidx = GALLERIO.getJsonInt("homeidx", data);
            matchResultInfo.nAwayidx = GALLERIO.getJsonInt("awayidx", data);
                         
                         
            PlayerInfo item;
            // The stat keys t1–t7, m1–m7 and p1–p7 map one by one to the named stat fields. The
            // away loop below uses the same mapping.
            for (int i = 0; i < GALLERIO.getJsonArrayCount("homelist", data); i++)
            {
                item = new PlayerInfo();
                item._idx = GALLERIO.getJsonArrayInt("idx", i);
                item._formation = GALLERIO.getJsonArrayInt("formation", i);
                item._pos_main = GALLERIO.getJsonArrayInt("pos_main", i);
                item._pos_sub = GALLERIO.getJsonArrayInt("pos_sub", i);
                item._condition = GALLERIO.getJsonArrayInt("condition", i);
                item._fit = GALLERIO.getJsonArrayInt("fitness", i);
                item._stat.t_technique = GALLERIO.getJsonArrayInt("t1", i);
                item._stat.t_finishing = GALLERIO.getJsonArrayInt("t2", i);
                item._stat.t_marking = GALLERIO.getJsonArrayInt("t3", i);
                item._stat.t_setpiece = GALLERIO.getJsonArrayInt("t4", i);
                item._stat.t_shooting = GALLERIO.getJsonArrayInt("t5", i);
                item._stat.t_positioning = GALLERIO.getJsonArrayInt("t6", i);
                item._stat.t_passing = GALLERIO.getJsonArrayInt("t7", i);
                item._stat.m_bravery = GALLERIO.getJsonArrayInt("m1", i);
                item._stat.m_influence = GALLERIO.getJsonArrayInt("m2", i);
                item._stat.m_determination = GALLERIO.getJsonArrayInt("m3", i);
                item._stat.m_aggression = GALLERIO.getJsonArrayInt("m4", i);
                item._stat.m_creativity = GALLERIO.getJsonArrayInt("m5", i);
                item._stat.m_teamwork = GALLERIO.getJsonArrayInt("m6", i);
                item._stat.m_decisions = GALLERIO.getJsonArrayInt("m7", i);
                item._stat.p_balance = GALLERIO.getJsonArrayInt("p1", i);
                item._stat.p_strength = GALLERIO.getJsonArrayInt("p2", i);
                item._stat.p_agility = GALLERIO.getJsonArrayInt("p3", i);
                item._stat.p_pace = GALLERIO.getJsonArrayInt("p4", i);
                item._stat.p_stamina = GALLERIO.getJsonArrayInt("p5", i);
                item._stat.p_fitness = GALLERIO.getJsonArrayInt("p6", i);
                item._stat.p_keeper = GALLERIO.getJsonArrayInt("p7", i);
                matchResultInfo.arrHomeList.Add(item);
            }
            for (int i = 0; i < GALLERIO.getJsonArrayCount("awaylist", data); i++)
            {
                item = new PlayerInfo();
                            item._idx = GALLERIO.getJsonArrayInt("idx", i);
                item._formation = GALLERIO.getJsonArrayInt("formation", i);
                            item._pos_main = GALLERIO.getJsonArrayInt("pos_main", i);
                item._pos_sub = GALLERIO.getJsonArrayInt("pos_sub", i);
                item._condition = GALLERIO.getJsonArrayInt("condition", i);
                item._fit = GALLERIO.getJsonArrayInt("fitness", i);
                            item._stat.t_technique = GALLERIO.getJsonArrayInt("t1", i);
                            item._stat.t_finishing = GALLERIO.getJsonArrayInt("t2", i);
                            item._stat.t_marking = GALLERIO.getJsonArrayInt("t3", i);
                            item._stat.t_setpiece = GALLERIO.getJsonArrayInt("t4", i);
                            item._stat.t_shooting = GALLERIO.getJsonArrayInt("t5", i);
                            item._stat.t_positioning = GALLERIO.getJsonArrayInt("t6", i);
                            item._stat.t_passing = GALLERIO.getJsonArrayInt("t7", i);
                            item._stat.m_bravery = GALLERIO.getJsonArrayInt("m1", i);
                            item._stat.m_influence = GALLERIO.getJsonArrayInt("m2", i);
                            item._stat.m_determination = GALLERIO.getJsonArrayInt("m3", i);
                            item._stat.m_aggression = GALLERIO.getJsonArrayInt("m4", i);
                            item._stat.m_creativity = GALLERIO.getJsonArrayInt("m5", i);
                            item._stat.m_teamwork = GALLERIO.getJsonArrayInt("m6", i);
                            item._stat.m_decisions = GALLERIO.getJsonArrayInt("m7", i);
                            item._stat.p_balance = GALLERIO.getJsonArrayInt("p1", i);
                            item._stat.p_strength = GALLERIO.getJsonArrayInt("p2", i);
                            item._stat.p_agility = GALLERIO.getJsonArrayInt("p3", i);
                            item._stat.p_pace = GALLERIO.getJsonArrayInt("p4", i);
                            item._stat.p_stamina = GALLERIO.getJsonArrayInt("p5", i);
                            item._stat.p_fitness = GALLERIO.getJsonArrayInt("p6", i);
                            item._stat.p_keeper = GALLERIO.getJsonArrayInt("p7", i);                  matchResultInfo.arrAwayList.Add(item);
            }
        }
        //매치결과 받기
        else if (code == Def.CMD_MY_MATCH_DATA)
        {
            int result = GALLERIO.getJsonInt("result", data);
            // result 1 means the server has already worked out this match. The client asks for the
            // finished result instead and returns without calling the callback.
            if (result == 1)
            {
                //이미 값계산을 완료함. 호출하지 않겠다는 의미임.
                //게임결과 호출
                int gameidx = GALLERIO.getJsonInt("gameidx", data);

                app.defaultJsonHeader(Def.CMD_MY_MATCH_RESULT_INFO);
                app.addJson("gameidx", gameidx);
                app.send(Def.CMD_MY_MATCH_RESULT_INFO);
                return;
            }
            else
            {
                // Loads the lineups, team numbers and goals, then calls matchResultComplete(1)
                // once both lineups are filled.
                matchResultInfo.arrHomeList.Clear();
                matchResultInfo.arrAwayList.Clear();

                matchResultInfo.nGameIdx = GALLERIO.getJsonInt("gameidx", data);
                matchResultInfo.nLeague = GALLERIO.getJsonInt("league", data);
                matchResultInfo.nGroup = GALLERIO.getJsonInt("group", data);
                matchResultInfo.nRound = GALLERIO.getJsonInt("round", data);
                matchResultInfo.nHomeNum = GALLERIO.getJsonInt("home", data);
                matchResultInfo.nAwayNum = GALLERIO.getJsonInt("away", data);

                matchResultInfo.nHomeidx = GALLERIO.getJsonInt("homeidx", data);
                matchResultInfo.nAwayidx = GALLERIO.getJsonInt("awayidx", data);
                matchResultInfo.nMyGoalH = GALLERIO.getJsonInt("hgoal", data);
                matchResultInfo.nMyGoalA = GALLERIO.getJsonInt("agoal", data);

                PlayerInfo item;
                for (int i = 0; i < GALLERIO.getJsonArrayCount("homelist", data); i++)
                {
                    item = new PlayerInfo();
                    item._idx = GALLERIO.getJsonArrayInt("idx", i);
                    item._formation = GALLERIO.getJsonArrayInt("formation", i);
                    item._pos_main = GALLERIO.getJsonArrayInt("pos_main", i);
                    item._pos_sub = GALLERIO.getJsonArrayInt("pos_sub", i);
                    item._condition = GALLERIO.getJsonArrayInt("condition", i);
                    item._fit = GALLERIO.getJsonArrayInt("fitness", i);
                    item._stat.t_technique = GALLERIO.getJsonArrayInt("t1", i);
                    item._stat.t_finishing = GALLERIO.getJsonArrayInt("t2", i);
                    item._stat.t_marking = GALLERIO.getJsonArrayInt("t3", i);
                    item._stat.t_setpiece = GALLERIO.getJsonArrayInt("t4", i);
                    item._stat.t_shooting = GALLERIO.getJsonArrayInt("t5", i);
                    item._stat.t_positioning = GALLERIO.getJsonArrayInt("t6", i);
                    item._stat.t_passing = GALLERIO.getJsonArrayInt("t7", i);
                    item._stat.m_bravery = GALLERIO.getJsonArrayInt("m1", i);
                    item._stat.m_influence = GALLERIO.getJsonArrayInt("m2", i);
                    item._stat.m_determination = GALLERIO.getJsonArrayInt("m3", i);
                    item._stat.m_aggression = GALLERIO.getJsonArrayInt("m4", i);
                    item._stat.m_creativity = GALLERIO.getJsonArrayInt("m5", i);
                    item._stat.m_teamwork = GALLERIO.getJsonArrayInt("m6", i);
                    item._stat.m_decisions = GALLERIO.getJsonArrayInt("m7", i);
                    item._stat.p_balance = GALLERIO.getJsonArrayInt("p1", i);
                    item._stat.p_strength = GALLERIO.getJsonArrayInt("p2", i);
                    item._stat.p_agility = GALLERIO.getJsonArrayInt("p3", i);
                    item._stat.p_pace = GALLERIO.getJsonArrayInt("p4", i);
                    item._stat.p_stamina = GALLERIO.getJsonArrayInt("p5", i);
                    item._stat.p_fitness = GALLERIO.getJsonArrayInt("p6", i);
                    item._stat.p_keeper = GALLERIO.getJsonArrayInt("p7", i);
                    matchResultInfo.arrHomeList.Add(item);
                }
                for (int i = 0; i < GALLERIO.getJsonArrayCount("awaylist", data); i++)
                {
                    item = new PlayerInfo();
                    item._idx = GALLERIO.getJsonArrayInt("idx", i);
                    item._formation = GALLERIO.getJsonArrayInt("formation", i);
                    item._pos_main = GALLERIO.getJsonArrayInt("pos_main", i);
                    item._pos_sub = GALLERIO.getJsonArrayInt("pos_sub", i);
                    item._condition = GALLERIO.getJsonArrayInt("condition", i);
                    item._fit = GALLERIO.getJsonArrayInt("fitness", i);
                    item._stat.t_technique = GALLERIO.getJsonArrayInt("t1", i);
                    item._stat.t_finishing = GALLERIO.getJsonArrayInt("t2", i);
                    item._stat.t_marking = GALLERIO.getJsonArrayInt("t3", i);
                    item._stat.t_setpiece = GALLERIO.getJsonArrayInt("t4", i);
                    item._stat.t_shooting = GALLERIO.getJsonArrayInt("t5", i);
                    item._stat.t_positioning = GALLERIO.getJsonArrayInt("t6", i);
                    item._stat.t_passing = GALLERIO.getJsonArrayInt("t7", i);
                    item._stat.m_bravery = GALLERIO.getJsonArrayInt("m1", i);
                    item._stat.m_influence = GALLERIO.getJsonArrayInt("m2", i);
                    item._stat.m_determination = GALLERIO.getJsonArrayInt("m3", i);
                    item._stat.m_aggression = GALLERIO.getJsonArrayInt("m4", i);
                    item._stat.m_creativity = GALLERIO.getJsonArrayInt("m5", i);
                    item._stat.m_teamwork = GALLERIO.getJsonArrayInt("m6", i);
                    item._stat.m_decisions = GALLERIO.getJsonArrayInt("m7", i);
                    item._stat.p_balance = GALLERIO.getJsonArrayInt("p1", i);
                    item._stat.p_strength = GALLERIO.getJsonArrayInt("p2", i);
                    item._stat.p_agility = GALLERIO.getJsonArrayInt("p3", i);
                    item._stat.p_pace = GALLERIO.getJsonArrayInt("p4", i);
                    item._stat.p_stamina = GALLERIO.getJsonArrayInt("p5", i);
                    item._stat.p_fitness = GALLERIO.getJsonArrayInt("p6", i);
                    item._stat.p_keeper = GALLERIO.getJsonArrayInt("p7", i);
                    matchResultInfo.arrAwayList.Add(item);
                }

                //전력결과를 받은 후 여기진입.
                matchResultInfo.matchResultComplete(1);
            }

        }

        //리그경기결과 받기
        else if (code == Def.CMD_MY_MATCH_RESULT_INFO)
        {
            // Every list the result view uses is cleared first, so nothing from an earlier match
            // stays.
            matchResultInfo.arrHomeFormation.Clear();
            matchResultInfo.arrAwayFormation.Clear();
            
            matchResultInfo.arrHomeList.Clear();
            matchResultInfo.arrAwayList.Clear();

            matchResultInfo.listGoal.Clear(); 
            matchResultInfo.listAS.Clear();

            matchResultInfo.listGoal_away.Clear(); 
            matchResultInfo.listAS_away.Clear();

            //최초 결과 표기를 위한 정보
            matchResultInfo.nLeague = GALLERIO.getJsonInt("league", data);
            matchResultInfo.nGroup = GALLERIO.getJsonInt("group", data);
            matchResultInfo.nRound = GALLERIO.getJsonInt("round", data);
            matchResultInfo.nHomeNum = GALLERIO.getJsonInt("home", data);
            matchResultInfo.nAwayNum = GALLERIO.getJsonInt("away", data);


            matchResultInfo.nHomeidx = GALLERIO.getJsonInt("homeidx", data);
            matchResultInfo.nAwayidx = GALLERIO.getJsonInt("awayidx", data);
            matchResultInfo.strHome = GALLERIO.getJsonStr("homename", data);
            matchResultInfo.strAway = GALLERIO.getJsonStr("awayname", data);
            matchResultInfo.nHomeFormation = GALLERIO.getJsonInt("hformation", data);
            matchResultInfo.nAwayFormation = GALLERIO.getJsonInt("aformation", data);
            matchResultInfo.nHomeColor = GALLERIO.getJsonInt("homecolor", data);
            matchResultInfo.nAwayColor = GALLERIO.getJsonInt("awaycolor", data);

            //0을 담지 않는다.
            for (int i = 1; i <= 7; i++)
            {
                int temp = 0;
                // Up to seven goal and assist entries per side are read, keeping only positive
                // values. For example, goal1=12, goal2=0, goal3=15 gives listGoal [12, 15].
                temp = GALLERIO.getJsonInt("goal" + i, data);
                if (temp > 0)
                {
                    matchResultInfo.listGoal.Add(temp);
                }
                temp = GALLERIO.getJsonInt("as" + i, data);
                if (temp > 0)
                {
                    matchResultInfo.listAS.Add(temp);
                }

                temp = GALLERIO.getJsonInt("agoal" + i, data);
                if (temp > 0)
                {
                    matchResultInfo.listGoal_away.Add(temp);
                }

                temp = GALLERIO.getJsonInt("aas" + i, data);
                if (temp > 0)
                {
                    matchResultInfo.listAS_away.Add(temp);
                }
            }
            

            // addPlayer gives full profiles here, unlike the stats-only lineups in
            // CMD_OTHER_MATCH_DATA and CMD_MY_MATCH_DATA.
            PlayerInfo[] items = addPlayer("homelist", data);
            for (int i = 0; i < items.Length;i++ )
            {
                matchResultInfo.arrHomeList.Add(items[i]);
            }

            items = addPlayer("awaylist", data);
            for (int i = 0; i < items.Length; i++)
            {
                matchResultInfo.arrAwayList.Add(items[i]);
            }


            // Opens the result panel on its start view and resets its labels before filling names
            // and ranks.
            MatchMgr mm = MatchMgr.Instance;

            mm.panel_match_result.SetActive(true);
            mm.child_start.SetActive(true);
            mm.child_end.SetActive(false);
            mm.initLabel();

            MatchResultViewInfo mv = MatchMgr.Instance.child_start.GetComponent<MatchResultViewInfo>();
            mv.lb_h_name.text = matchResultInfo.strHome;
            mv.lb_a_name.text = matchResultInfo.strAway;

            // If the home team is vs_rank_user1, it gets vs_rank1 and the away team gets vs_rank2;
            // otherwise the two are swapped.
            if (matchResultInfo.nHomeidx == GALLERIO.getJsonInt("vs_rank_user1", data))
            {
                if (GALLERIO.getJsonInt("vs_rank1", data) == 1)
                {
                    mv.lb_h_rank.text = app.localStr("1위");
                }
                else if (GALLERIO.getJsonInt("vs_rank1", data) == 2)
                {
                    mv.lb_h_rank.text = app.localStr("2위");
                }
                else if (GALLERIO.getJsonInt("vs_rank1", data) == 3)
                {
                    mv.lb_h_rank.text = app.localStr("3위");
                }
                else
                {
                    // Ranks 1 to 3 use their own localization keys. Any other rank is the number
                    // followed by the localized suffix, for example 7 gives "7" plus
                    // localStr("위").
                    mv.lb_h_rank.text = GALLERIO.getJsonInt("vs_rank1", data) + app.localStr("위");
                }

                if (GALLERIO.getJsonInt("vs_rank2", data) == 1)
                {
                    mv.lb_a_rank.text = app.localStr("1위");
                }
                else if (GALLERIO.getJsonInt("vs_rank2", data) == 2)
                {
                    mv.lb_a_rank.text = app.localStr("2위");
                }
                else if (GALLERIO.getJsonInt("vs_rank2", data) == 3)
                {
                    mv.lb_a_rank.text = app.localStr("3위");
                }
                else
                {
                    mv.lb_a_rank.text = GALLERIO.getJsonInt("vs_rank2", data) + app.localStr("위");
                }
            }
            else
            {
                if (GALLERIO.getJsonInt("vs_rank2", data) == 1)
                {
                    mv.lb_h_rank.text = app.localStr("1위");
                }
                else if (GALLERIO.getJsonInt("vs_rank2", data) == 2)
                {
                    mv.lb_h_rank.text = app.localStr("2위");
                }
                else if (GALLERIO.getJsonInt("vs_rank2", data) == 3)
                {
                    mv.lb_h_rank.text = app.localStr("3위");
                }
                else
                {
                    mv.lb_h_rank.text = GALLERIO.getJsonInt("vs_rank2", data) + app.localStr("위");
                }

                if (GALLERIO.getJsonInt("vs_rank1", data) == 1)
                {
                    mv.lb_a_rank.text = app.localStr("1위");
                }
                else if (GALLERIO.getJsonInt("vs_rank1", data) == 2)
                {
                    mv.lb_a_rank.text = app.localStr("2위");
                }
                else if (GALLERIO.getJsonInt("vs_rank1", data) == 3)
                {
                    mv.lb_a_rank.text = app.localStr("3위");
                }
                else
                {
                    mv.lb_a_rank.text = GALLERIO.getJsonInt("vs_rank1", data) + app.localStr("위");
                }
            }

            // Only GAME_MODE 3 shows season win, draw and loss records; every other mode leaves
            // both record labels empty.
            if (MatchResultInfo.Instance.GAME_MODE == 3)
            {
                mv.lb_h_record.text = GALLERIO.getJsonInt("season_win1", data) + app.localStr("승") + " " + GALLERIO.getJsonInt("season_draw1", data) + app.localStr("무") + " " + GALLERIO.getJsonInt("season_lose1", data) + app.localStr("패");
                mv.lb_a_record.text = GALLERIO.getJsonInt("season_win2", data) + app.localStr("승") + " " + GALLERIO.getJsonInt("season_draw2", data) + app.localStr("무") + " " + GALLERIO.getJsonInt("season_lose2", data) + app.localStr("패");
            }
            else
            {
                mv.lb_h_record.text = string.Empty;
                mv.lb_a_record.text = string.Empty;
            }
            
        }
        //경기 재계산을 하라고 명령함.
        else if (code == Def.CMD_MY_MATCH_RESULT)
        {
            // The server asks for the result to be fetched again, so CMD_MY_MATCH_RESULT_INFO is
            // sent for the same game index.
            int gameidx = GALLERIO.getJsonInt("gameidx", data);
            app.defaultJsonHeader(Def.CMD_MY_MATCH_RESULT_INFO);
            app.addJson("gameidx", gameidx);
            app.send(Def.CMD_MY_MATCH_RESULT_INFO);
        }
        //캐시 종류
        else if (code == Def.CMD_SHOP_LIST)
        {
            // The shop list is rebuilt and the selection cleared, so a stale item cannot be
            // bought.
            arrShopList.Clear();
            ShopMgr.Instance.selectInfo = null;

            ShopInfo item = null;

            for (int i = 0; i < GALLERIO.getJsonArrayCount("shoplist", data); i++)
            {
                item = new ShopInfo();
                item._idx = GALLERIO.getJsonArrayInt("idx", i);
                item._price = GALLERIO.getJsonArrayInt("price", i);
                item._count_gold = GALLERIO.getJsonArrayInt("count_gold", i);
                item._count_cash = GALLERIO.getJsonArrayInt("count_cash", i);
                item._title = GALLERIO.getJsonArrayStr("title", i);
                item._content = GALLERIO.getJsonArrayStr("content", i);
                item._billcode = GALLERIO.getJsonArrayStr("billcode", i);
                item._event = GALLERIO.getJsonArrayInt("event", i);
                arrShopList.Add(item);
            }

            ShopMake sp = ShopMgr.Instance.UI_cash.GetComponent<ShopMake>();
            int nCount = 1;
            for (int i = 0; i < arrShopList.Count; i++)
            {
                item = arrShopList[i];
                // Only indices from 1000 to 1999 are drawn, into slots 1 to 6, stopping after the
                // sixth. For example, 1000, 2000, 1001 fill slots 1 and 2 and skip 2000.
                if (item._idx >= 1000 && item._idx < 2000)
                {
                    sp.drawShop(nCount, item);
                    if (nCount == 6)
                    {
                        break;
                    }
                    nCount++;
                }
            }
            
        }

        //캐시구입하기
        else if (code == Def.CMD_SHOP_BUY_CASH)
        {
            // The purchase reply adds gold to money and cash to cash.
            ShopMgr.Instance.selectInfo = null;

            user.nMoney += GALLERIO.getJsonInt("count_gold", data);
            user.nCash += GALLERIO.getJsonInt("count_cash", data);
        }

        //캐시 구매했는지 확인하기
		else if (code == Def.CMD_SHOP_BUY_GOLD) 
		{
			// Any error of 1 or more shows the message and stops, so no balance changes.
			if (error >= 1) 
			{
				showPopupToast (GALLERIO.getJsonStr ("msg", data), 2.5f);
				return;
			}
			ShopMgr.Instance.selectInfo = null;
            int price = GALLERIO.getJsonInt("price", data);
            // The price is taken from cash and the item's gold and cash are then added. For
            // example, cash 500, price 100, count_gold 2000, count_cash 0 ends at cash 400 and
            // money +2000.
            user.nCash -= price;
            user.nMoney += GALLERIO.getJsonInt("count_gold", data);
			user.nCash += GALLERIO.getJsonInt("count_cash", data);
		}
        else if (code == Def.CMD_SHOP_BUY_GROUND)
        {
            // Sets the ground level from the server and adds any gold or cash included in the
            // reply.
            ShopMgr.Instance.selectInfo = null;

            user.nGround_Level = GALLERIO.getJsonInt("ground_level", data);
            user.nMoney += GALLERIO.getJsonInt("count_gold", data);
            user.nCash += GALLERIO.getJsonInt("count_cash", data);
        }


        //내팀정보【History】
        else if (code == Def.CMD_TEAM_INFO)
        {
            // Created once, then reset with init on every reply before the new values are filled
            // in.
            if (teamHistoryInfo == null)
            {
                teamHistoryInfo = new TeamHistoryInfo();
            }

            teamHistoryInfo.init();

            teamHistoryInfo.nTeamIdx = GALLERIO.getJsonInt("teamidx", data);
            teamHistoryInfo.strTeam = GALLERIO.getJsonStr("team", data);
            teamHistoryInfo.strDate = GALLERIO.getJsonStr("regdate", data);
            teamHistoryInfo.nReputation = GALLERIO.getJsonInt("reputation", data);
            teamHistoryInfo.nPlayCount = GALLERIO.getJsonInt("playcount", data);

            teamHistoryInfo.nRecordMatchGoal = GALLERIO.getJsonInt("matchgoal", data);
            teamHistoryInfo.nRecordMatchLose = GALLERIO.getJsonInt("matchlose", data);
            teamHistoryInfo.nRecordImport = GALLERIO.getJsonInt("importcount", data);
            teamHistoryInfo.nRecordExport = GALLERIO.getJsonInt("exportcount", data);
            teamHistoryInfo.nRecordImportMoney = GALLERIO.getJsonInt("importmoney", data);
            teamHistoryInfo.nRecordExportMoney = GALLERIO.getJsonInt("exportmoney", data);
            teamHistoryInfo.nRecordMvp = GALLERIO.getJsonInt("leaguemvp", data);
            teamHistoryInfo.nRecordGoal = GALLERIO.getJsonInt("leaguegoal", data);
            teamHistoryInfo.nRecordWin = GALLERIO.getJsonInt("leaguewin", data);
            
            teamHistoryInfo.nScout = GALLERIO.getJsonInt("scout_level", data);
            teamHistoryInfo.nGround = GALLERIO.getJsonInt("ground_level", data);
            teamHistoryInfo.nLeague = GALLERIO.getJsonInt("league", data);

        }
         
        //내팀선수리스트【History】
        else if (code == Def.CMD_TEAM_PLAYER_LIST)
        {
            // The team's player list is replaced as a whole; it is kept apart from arrPlayerList.
            arrTeamPlayerList.Clear();

            //상대선수 없음. 0임.
            PlayerInfo[] item = addPlayer("playerlist", data);

            for (int i = 0; i < item.Length; i++)
            {
                arrTeamPlayerList.Add(item[i]);
            }
           
        }

        //자신팀랭킹정보, 자신2팀
        else if (code == Def.CMD_RANK_LIST)
        {
            //리스트정보
            RankInfo item = null;
           
            // arrRankList is shared with CMD_VS_RANK, so it holds whichever ranking arrived last.
            // Widgets are destroyed only where one was created.
            if (arrRankList.Count > 0)
            {
                for (int i = 0, count = arrRankList.Count; i < count; i++)
                {
                    item = arrRankList[i];
                    if (item._item != null)
                    {
                        DestroyImmediate(item._item);
                    }
                    
                }
                arrRankList.Clear();
            }
            // Overall ranking entries fill win rate, wins and reputation; the PvP fields are left
            // unset.
            for (int i = 0; i < GALLERIO.getJsonArrayCount("ranklist", data); i++)
            {
                item = new RankInfo();
                item._rank = GALLERIO.getJsonArrayInt("rank", i);
                item._team = GALLERIO.getJsonArrayStr("team", i);
                item._league = GALLERIO.getJsonArrayInt("league", i);
                item._winRate = GALLERIO.getJsonArrayInt("winRate", i);
                item._win = GALLERIO.getJsonArrayInt("win", i);
                item._reputation = GALLERIO.getJsonArrayInt("reputation", i);
                item._teamidx = GALLERIO.getJsonArrayInt("teamidx", i);
                arrRankList.Add(item);
            }
        }
        //튜토리얼 끝났다구
        else if(code == Def.CMD_TUTORIAL_COMPLETE)
        {
            Tutorial.Instance.bTutorialComplete = true;
        }

        //대전방식【PVP】
        else if (code == Def.CMD_VS_RANK)
        {
            //리스트정보
            RankInfo item = null;
           
            // Same clearing as CMD_RANK_LIST, because both rankings share arrRankList.
            if (app.arrRankList.Count > 0)
            {
                for (int i = app.arrRankList.Count, j = 0; j < i; j++)
                {
                    item = app.arrRankList[j];
                    if (item._item != null)
                    {
                        DestroyImmediate(item._item);
                    }
                    
                }
                app.arrRankList.Clear();
            }
            // PvP entries fill the win, draw and loss fields instead of the overall ones.
            for (int i = 0; i < GALLERIO.getJsonArrayCount("ranklist", data); i++)
            {
                item = new RankInfo();
                item._rank = GALLERIO.getJsonArrayInt("rank", i);
                item._team = GALLERIO.getJsonArrayStr("team", i);
                item._league = GALLERIO.getJsonArrayInt("league", i);
                item._vs_win = GALLERIO.getJsonArrayInt("vs_win", i);
                item._vs_draw = GALLERIO.getJsonArrayInt("vs_draw", i);
                item._vs_lose = GALLERIO.getJsonArrayInt("vs_lose", i);
                item._teamidx = GALLERIO.getJsonArrayInt("teamidx", i);
                arrRankList.Add(item);
            }
            // The user's own PvP tally is cached here; CMD_VS_RESULT displays it and updates it
            // after a match.
            user.nVsCount = GALLERIO.getJsonInt("vs", data);
            user.nVsWin = GALLERIO.getJsonInt("vs_win", data);
            user.nVsDraw = GALLERIO.getJsonInt("vs_draw", data);
            user.nVsLose = GALLERIO.getJsonInt("vs_lose", data);
        }
        else if (code == Def.CMD_VS_SEARCH)
        {
            // Any nonzero error stops here, before the previous lineups are cleared.
            if (error != 0)
            {
                showPopupToast(GALLERIO.getJsonStr("msg", data), 2.5f);
                return;
            }

            //선수픽업
            matchResultInfo.arrHomeList.Clear();
            matchResultInfo.arrAwayList.Clear();

            matchResultInfo.vs_win = GALLERIO.getJsonInt("vs_win", data); matchResultInfo.vs_draw = GALLERIO.getJsonInt("vs_draw", data); matchResultInfo.vs_lose = GALLERIO.getJsonInt("vs_lose", data);
            // In PvP the local user is always the home side: own index, team name, formation and
            // color; the opponent's values come from the reply.
            matchResultInfo.nHomeidx = app.m_iMyID;
            matchResultInfo.nAwayidx = GALLERIO.getJsonInt("vs_useridx", data);
            matchResultInfo.strHome = user.strTeam;
            matchResultInfo.strAway =  GALLERIO.getJsonStr("vs_team", data);
            matchResultInfo.nHomeFormation = user.nFormation;
            matchResultInfo.nAwayFormation = GALLERIO.getJsonInt("vs_formation", data);
            matchResultInfo.nHomeColor = user.nTeamColor;
            matchResultInfo.nAwayColor = GALLERIO.getJsonInt("vs_teamcolor", data);

            // Both squads are parsed with full profiles for the match view.
            PlayerInfo[] items = addPlayer("homelist", data);
            for (int i = 0; i < items.Length; i++)
            {
                matchResultInfo.arrHomeList.Add(items[i]);
            }

            items = addPlayer("awaylist", data);
            for (int i = 0; i < items.Length; i++)
            {
                matchResultInfo.arrAwayList.Add(items[i]);
            }

        }
        else if (code == Def.CMD_VS_RESULT)
        {
            //몇초후 이리로 돌아옴.
            //돌아왔다는 것은 준비가 끝났다는 것.    
            PanelMgr.Instance.p_current.SetActive(false);
            // The current panel is hidden and main is shown. p_current is set by hand so that the
            // back-key check sees the main panel.
            PanelMgr.Instance.p_main.SetActive(true);
            PanelMgr.Instance.p_current = PanelMgr.Instance.p_main;

            MatchMgr mm = MatchMgr.Instance;

            mm.panel_match_result.SetActive(true);
            mm.child_start.SetActive(true);
            mm.child_end.SetActive(false);
            mm.initLabel();
            
            MatchResultViewInfo mv = MatchMgr.Instance.child_start.GetComponent<MatchResultViewInfo>();
            mv.lb_h_name.text = user.strTeam;
            mv.lb_a_name.text = matchResultInfo.strAway;

            // Same rank-label rule as CMD_MY_MATCH_RESULT_INFO, except the local user's index is
            // compared instead of the home index.
            if (app.m_iMyID == GALLERIO.getJsonInt("vs_rank_user1", data))
            {

                if (GALLERIO.getJsonInt("vs_rank1", data) == 1)
                {
                    mv.lb_h_rank.text = app.localStr("1위");
                }
                else if (GALLERIO.getJsonInt("vs_rank1", data) == 2)
                {
                    mv.lb_h_rank.text = app.localStr("2위");
                }
                else if (GALLERIO.getJsonInt("vs_rank1", data) == 3)
                {
                    mv.lb_h_rank.text = app.localStr("3위");
                }
                else
                {
                    mv.lb_h_rank.text = GALLERIO.getJsonInt("vs_rank1", data) + app.localStr("위");
                }

                if (GALLERIO.getJsonInt("vs_rank2", data) == 1)
                {
                    mv.lb_a_rank.text = app.localStr("1위");
                }
                else if (GALLERIO.getJsonInt("vs_rank2", data) == 2)
                {
                    mv.lb_a_rank.text = app.localStr("2위");
                }
                else if (GALLERIO.getJsonInt("vs_rank2", data) == 3)
                {
                    mv.lb_a_rank.text = app.localStr("3위");
                }
                else
                {
                    mv.lb_a_rank.text = GALLERIO.getJsonInt("vs_rank2", data) + app.localStr("위");
                }
            }
            else
            {
                if (GALLERIO.getJsonInt("vs_rank2", data) == 1)
                {
                    mv.lb_h_rank.text = app.localStr("1위");
                }
                else if (GALLERIO.getJsonInt("vs_rank2", data) == 2)
                {
                    mv.lb_h_rank.text = app.localStr("2위");
                }
                else if (GALLERIO.getJsonInt("vs_rank2", data) == 3)
                {
                    mv.lb_h_rank.text = app.localStr("3위");
                }
                else
                {
                    mv.lb_h_rank.text = GALLERIO.getJsonInt("vs_rank2", data) + app.localStr("위");
                }

                if (GALLERIO.getJsonInt("vs_rank1", data) == 1)
                {
                    mv.lb_a_rank.text = app.localStr("1위");
                }
                else if (GALLERIO.getJsonInt("vs_rank1", data) == 2)
                {
                    mv.lb_a_rank.text = app.localStr("2위");
                }
                else if (GALLERIO.getJsonInt("vs_rank1", data) == 3)
                {
                    mv.lb_a_rank.text = app.localStr("3위");
                }
                else
                {
                    mv.lb_a_rank.text = GALLERIO.getJsonInt("vs_rank1", data) + app.localStr("위");
                }
            }

            // The start view shows both records as they were before this match.
            mv.lb_h_record.text = user.nVsWin + app.localStr("승") + " " + user.nVsDraw + app.localStr("무") + " " + user.nVsLose + app.localStr("패");
            mv.lb_a_record.text = matchResultInfo.vs_win + app.localStr("승") + " " + matchResultInfo.vs_draw + app.localStr("무") + " " + matchResultInfo.vs_lose + app.localStr("패");
            if (MatchResultInfo.Instance.GAME_MODE == 3)
            {
                //익명대전이면 전적 갱신필수
                int myGoal = GALLERIO.getJsonInt("hgoal", data);
                int otherGoal = GALLERIO.getJsonInt("agoal", data);
                // In GAME_MODE 3 the local tally is updated from the goals. For example, 4 wins, 2
                // draws, 1 loss and a 2–2 score becomes 3 draws.
                if (myGoal > otherGoal)
                {
                    user.nVsWin++;
                }
                else if (myGoal == otherGoal)
                {
                    user.nVsDraw++;
                }
                else
                {
                    user.nVsLose++;
                }

                // The end view shows the user's updated record next to the opponent's record as
                // received in CMD_VS_SEARCH.
                mv = MatchMgr.Instance.child_end.GetComponent<MatchResultViewInfo>();
                mv.lb_h_record.text = user.nVsWin + app.localStr("승") + " " + user.nVsDraw + app.localStr("무") + " " + user.nVsLose + app.localStr("패");
                mv.lb_a_record.text = matchResultInfo.vs_win + app.localStr("승") + " " + matchResultInfo.vs_draw + app.localStr("무") + " " + matchResultInfo.vs_lose + app.localStr("패");
            }

        }

        // Runs only for replies that reached this point with error 0. Early returns and a cleared
        // rtcb skip it.
        if (rtcb != null && error == 0)
        {
            rtcb();
        }
    }
    //토스트 보이기
    public void showPopupToast(string msg, float fTime = 2.5f)
    {
        // Each call starts its own coroutine on the shared toast panel. A newer toast replaces the
        // text and restarts the fade.
        StartCoroutine(crdToast(msg, fTime));
    }

    /// <summary>
    /// Makes the toast fully visible at once, holds it for one second, then fades it to zero over
    /// fTime - 1 seconds. With 2.5 that is one second shown and 1.5 seconds of fade.
    /// </summary>
    IEnumerator crdToast(string msg, float fTime)
    {
        panel_mgr.p_toast.SetActive(true);
        panel_mgr.lb_toast.text = msg;
        // A duration of 0 sets alpha to 1 at once. Panel and label are tweened together so neither
        // is left faded.
        TweenAlpha.Begin(panel_mgr.p_toast, 0, 1.0f);
        TweenAlpha.Begin(panel_mgr.lb_toast.cachedGameObject, 0, 1.0f);

        yield return new WaitForSeconds(1.0f);
        // The panel stays active at alpha 0 after the fade; later calls reactivate it and reset
        // the alpha.
        TweenAlpha.Begin(panel_mgr.p_toast, fTime - 1, 0);
        TweenAlpha.Begin(panel_mgr.lb_toast.cachedGameObject, fTime - 1, 0);
    }

    /// <summary>
    /// Turns a named JSON array into full player profiles: identity, position, body, face, stats
    /// and records. An empty or missing list gives a zero-length array, and callers that loop over
    /// it add nothing.
    /// </summary>
    PlayerInfo[] addPlayer(string param, string data)
    {
        int nCount = GALLERIO.getJsonArrayCount(param, data);
        // Sized from the count read once. The loop reads the count again on each pass, and the
        // array reads use the list just counted.
        PlayerInfo[] item = new PlayerInfo[nCount];

        for (int i = 0; i < GALLERIO.getJsonArrayCount(param, data); i++)
        {
            PlayerInfo info = new PlayerInfo();
            info._idx = GALLERIO.getJsonArrayInt("idx", i);
            info._name = GALLERIO.getJsonArrayStr("name", i);
            info._team = GALLERIO.getJsonArrayStr("team", i);
            info._age = GALLERIO.getJsonArrayInt("age", i);
            info._retire = GALLERIO.getJsonArrayInt("retire", i);
            info._contract = GALLERIO.getJsonArrayInt("contract", i);

            info._formation = GALLERIO.getJsonArrayInt("formation", i);
            info._pos_main = GALLERIO.getJsonArrayInt("pos_main", i);
            info._pos_sub = GALLERIO.getJsonArrayInt("pos_sub", i);
            info._nation = GALLERIO.getJsonArrayStr("nation", i);
            info._grade = GALLERIO.getJsonArrayInt("grade", i);

            info._height = GALLERIO.getJsonArrayInt("height", i);
            info._weight = GALLERIO.getJsonArrayInt("weight", i);
            info._condition = GALLERIO.getJsonArrayInt("condition", i);
            info._fit = GALLERIO.getJsonArrayInt("fitness", i);

            info._face._face = GALLERIO.getJsonArrayInt("face", i);
            info._face._hair = GALLERIO.getJsonArrayInt("hair", i);
            info._face._eye = GALLERIO.getJsonArrayInt("eye", i);
            info._face._nose = GALLERIO.getJsonArrayInt("nose", i);
            info._face._mouth = GALLERIO.getJsonArrayInt("mouth", i);
            info._face._beard = GALLERIO.getJsonArrayInt("beard", i);
            info._face._faceShape = GALLERIO.getJsonArrayInt("face_shape", i);
           
            info._stat.t_technique = GALLERIO.getJsonArrayInt("t1", i);
            info._stat.t_finishing = GALLERIO.getJsonArrayInt("t2", i);
            info._stat.t_marking = GALLERIO.getJsonArrayInt("t3", i);
            info._stat.t_setpiece = GALLERIO.getJsonArrayInt("t4", i);
            info._stat.t_shooting = GALLERIO.getJsonArrayInt("t5", i);
            info._stat.t_positioning = GALLERIO.getJsonArrayInt("t6", i);
            info._stat.t_passing = GALLERIO.getJsonArrayInt("t7", i);
            info._stat.m_bravery = GALLERIO.getJsonArrayInt("m1", i);
            info._stat.m_influence = GALLERIO.getJsonArrayInt("m2", i);
            info._stat.m_determination = GALLERIO.getJsonArrayInt("m3", i);
            info._stat.m_aggression = GALLERIO.getJsonArrayInt("m4", i);
            info._stat.m_creativity = GALLERIO.getJsonArrayInt("m5", i);
            info._stat.m_teamwork = GALLERIO.getJsonArrayInt("m6", i);
            info._stat.m_decisions = GALLERIO.getJsonArrayInt("m7", i);
            info._stat.p_balance = GALLERIO.getJsonArrayInt("p1", i);
            info._stat.p_strength = GALLERIO.getJsonArrayInt("p2", i);
            info._stat.p_agility = GALLERIO.getJsonArrayInt("p3", i);
            info._stat.p_pace = GALLERIO.getJsonArrayInt("p4", i);
            info._stat.p_stamina = GALLERIO.getJsonArrayInt("p5", i);
            info._stat.p_fitness = GALLERIO.getJsonArrayInt("p6", i);
            info._stat.p_keeper = GALLERIO.getJsonArrayInt("p7", i);

            info._record.season_match = GALLERIO.getJsonArrayInt("season_match", i);
            info._record.season_goal = GALLERIO.getJsonArrayInt("season_goal", i);
            info._record.season_as = GALLERIO.getJsonArrayInt("season_as", i);
            info._record.season_mom = GALLERIO.getJsonArrayInt("season_mom", i);
            info._record.season_point = GALLERIO.getJsonArrayInt("season_point", i);
            info._record.total_match = GALLERIO.getJsonArrayInt("total_match", i);
            info._record.total_goal = GALLERIO.getJsonArrayInt("total_goal", i);
            info._record.total_as = GALLERIO.getJsonArrayInt("total_as", i);
            info._record.total_mom = GALLERIO.getJsonArrayInt("total_mom", i);
            info._record.total_point = GALLERIO.getJsonArrayInt("total_point", i);
            info._record.cham_match = GALLERIO.getJsonArrayInt("cham_match", i);
            info._record.cham_goal = GALLERIO.getJsonArrayInt("cham_goal", i);
            info._record.cham_as = GALLERIO.getJsonArrayInt("cham_as", i);
            info._record.cham_mom = GALLERIO.getJsonArrayInt("cham_mom", i);
            info._record.cham_point = GALLERIO.getJsonArrayInt("cham_point", i);
            info._record.vs_match = GALLERIO.getJsonArrayInt("vs_match", i);
            info._record.vs_goal = GALLERIO.getJsonArrayInt("vs_goal", i);
            info._record.vs_as = GALLERIO.getJsonArrayInt("vs_as", i);
            info._record.vs_mom = GALLERIO.getJsonArrayInt("vs_mom", i);
            info._record.vs_point = GALLERIO.getJsonArrayInt("vs_point", i);
            item[i] = info;
        }
        return item;
    }

	/// <summary>
	/// Maps a language display name to the code sent as "lang" in every header: 1 Korean through 7
	/// German. Any name not in the list gets 2, the same as English.
	/// </summary>
	public void setLanguage (string strLang)
	{
			if(strLang.Equals("한국어"))
			{
				nLang= Def.LANG_KR;
			}
			else if(strLang.Equals("English"))
			{
				nLang = Def.LANG_EN;
			}
			else if(strLang.Equals("日本語"))
			{
				nLang = Def.LANG_JP;
			}
			else if(strLang.Equals("Português"))
			{
				nLang = Def.LANG_PO;
			}
			else if(strLang.Equals("Español"))
			{
				nLang = Def.LANG_ES;
			}
			else if(strLang.Equals("Français"))
			{
				nLang = Def.LANG_FR;
			}
			else if(strLang.Equals("Deutsch"))
			{
				nLang = 7;
			}
			else //Default : English
			{
				nLang = Def.LANG_EN;
			}
	}
}
