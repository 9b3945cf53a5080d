/*
 * Drives a scripted game Session with taps, typing, waits and key presses, then checks the state
 * of the game's singletons (Tutorial, AppDelegate, PanelMgr, UserInfo, SoundManager). Each test
 * starts from a new Session or one built for a named user. Engine.Frame and Engine.Run advance
 * simulated time, so timed effects such as typed text, loading blinks, toast fades, font swaps and
 * tweens are checked at fixed moments. The strings returned by English, Do and Name are searched
 * for "name = text" lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    /// <summary>
    /// Runs every tap in order and returns only the label text left at the end, so the texts of
    /// intermediate steps go unchecked.
    /// </summary>
    static string Step(Session s, params string[] taps) { s.Do(taps); return Tutorial.Instance.lb_text.text; }

    [Fact]
    public void TheTutorialWalksThroughEverySectionToTheEnd()
    {
        Session s = new Session();
        Assert.Contains("lb_text = Log in with your ID", s.English());
        Assert.Contains("lb_text = Choose an ID", s.Do("tap LoginJoinClick"));
        Assert.Contains("lb_text = Pick a team colour", s.Do("type lbId tuwalk", "type lbPw secret", "type lbPwCheck secret", "tap LoginCreateClick"));
        Assert.Contains("lb_text = Welcome, Mtuwalk! This is your news.", s.Name("Mtuwalk", "Ttuwalk"));
        Assert.DoesNotContain(AppDelegate.Instance.arrNewsList, n => n._type == 4);
        Assert.Equal("Now read all of your news.", Step(s, "tap btn_next", "tap btn_next", "tap btn_next", "tap btn_next", "tap btn_next"));
        s.Do("tap btn_next");
        Assert.False(Tutorial.Instance.lb_text.gameObject.activeInHierarchy);
        // Once the label is hidden, the popup is expected to sit at y 692 so it stays out of the
        // way of the news list.
        Assert.Equal(692f, Tutorial.Instance.popup.transform.localPosition.y);
        // Reads the news from the last row up to row 1, and checks before each read that the next
        // button stays hidden while news remains unread.
        for (int i = AppDelegate.Instance.arrNewsList.Count; i >= 1; i--)
        {
            Assert.False(Tutorial.Instance.btn_next.gameObject.activeSelf);
            s.Do("tap NewsRead#" + i, "tap btn_read");
        }
        // Reading the last item should move the tutorial to step 10 and show the pointing hand.
        Assert.Equal(10, Tutorial.Instance.nTutorialNumber);
        Assert.True(Tutorial.Instance.spr_hand.gameObject.activeSelf);
        Assert.Equal("Tap Team.", Step(s, "tap MenuBtnClick", "tap btn_next"));
        Assert.Equal("Switch to the squad list with the arrows at the top.", Step(s, "tap btn_team", "tap btn_next", "tap btn_next", "tap btn_next"));
        Assert.Equal("This is your squad. Tap a player.", Step(s, "tap TopMenuRight"));
        // The hand must be attached to the row of the first player in arrPlayerList.
        Assert.Equal(AppDelegate.Instance.arrPlayerList[0]._name, Tutorial.Instance.spr_hand.transform.parent.GetComponent<TeamPlayerViewInfo>().lb_name.text);
        Assert.Equal("Here is his profile, his abilities and his records.", Step(s, "tap PlayerSelectClick#1"));
        Assert.Equal("Close the profile.", Step(s, "tap btn_next", "tap btn_next", "tap btn_next", "tap btn_next", "tap btn_next", "tap btn_next"));
        s.Do("tap btn_next");
        // The tutorial panel is hidden after the profile step, so the next taps go straight to the
        // game's own menus.
        Assert.False(Tutorial.Instance.panel_tutorial.activeSelf);
        Assert.Equal("Open the menu.", Step(s, "tap ClosePopupClick", "tap MenuBtnClick", "tap btn_league", "tap btn_next", "tap btn_next"));
        Assert.Equal("Tap Filter.", Step(s, "tap MenuBtnClick", "tap btn_market", "tap btn_next"));
        Assert.Equal("Open the menu.", Step(s, "tap FilterClick", "tap FilterClick", "tap btn_next", "tap btn_next", "tap btn_next"));
        Assert.Equal("Tap Special Scout.", Step(s, "tap MenuBtnClick", "tap btn_scout", "tap btn_next", "tap btn_next", "tap btn_next", "tap btn_next"));
        int cash = UserInfo.Instance.nCash;
        Assert.Equal("Sign the player, or let him go.", Step(s, "tap ScoutSpecialClick", "tap ScoutSendSpecialClick", "tap ScoutContractCancel"));
        // Cancelling the scout contract must leave the cash unchanged.
        Assert.Equal(cash, UserInfo.Instance.nCash);
        s.Do("tap btn_next", "tap btn_next");
        Assert.False(Tutorial.Instance.panel_tutorial.activeSelf);
        Assert.True(Tutorial.Instance.bTutorialComplete);
        // Completion is also saved on the stored account as Tutorial = 1.
        Assert.Equal(1, Session.Account("tuwalk").Tutorial);
        s.Do("key escape");
        Assert.True(PanelMgr.Instance.p_main.activeSelf);
        Assert.Contains(AppDelegate.Instance.arrNewsList, n => n._type == 4);
    }

    [Fact]
    public void TheTextTypesOutAndNextComesOnlyForAppearingSteps()
    {
        Session s = Session.NewUser("tutype");
        Tutorial t = Tutorial.Instance;
        t.show(5);
        Engine.Frame();
        // After one frame only four characters of the step 5 text have been typed, and next stays
        // hidden while typing.
        Assert.Equal(4, t.lb_text.text.Length);
        Assert.False(t.btn_next.gameObject.activeSelf);
        // Clicking the label finishes the typing at once; next appears only on the following
        // frame.
        t.lb_text.gameObject.SendMessage("OnClick");
        Assert.Equal("News brings notices, gifts, new signings and matches.", t.lb_text.text);
        Engine.Frame();
        Assert.True(t.btn_next.gameObject.activeSelf);
        t.show(10);
        Engine.Run(1);
        // For step 10, the text is still flagged as appearing after one second, and next stays
        // hidden.
        Assert.True(t.bTextAppear);
        Assert.False(t.btn_next.gameObject.activeSelf);
    }

    [Fact]
    public void TheMusicFollowsTheMatch()
    {
        Session s = Session.Veteran("tusound");
        AudioSource[] sources = Engine.Components(SoundManager.Instance.gameObject).OfType<AudioSource>().ToArray();
        AudioSource bgm = sources.First(a => a.clip.name == "bgm"), game = sources.First(a => a.clip.name == "game");
        Assert.True(bgm.isPlaying);
        // FindIndex is zero-based and the NewsRead row numbers start at 1, so one is added.
        int row = AppDelegate.Instance.arrNewsList.FindIndex(n => n._type == 4) + 1;
        s.Do("tap NewsRead#" + row, "tap btn_read", "tap StartClick");
        Assert.True(game.isPlaying);
        Assert.False(bgm.isPlaying);
        // Forty seconds is given for the match to finish before it is closed, which should switch
        // the music back to bgm.
        s.Do("wait 40", "tap CloseClick");
        Assert.True(bgm.isPlaying);
        Assert.False(game.isPlaying);
    }

    [Fact]
    public void TickingTheTermsShowsThem()
    {
        Session s = new Session();
        s.Do("tap TouchTouch", "tap LanguageClick", "tap LoginJoinClick");
        Assert.Contains("Popup_Term = Terms of use", s.Do("tap chkBox"));
        // Ticking the box opens the terms popup and leaves the box checked; ClosePop then removes
        // the agreement object.
        Assert.True(((LoginCreateClick)Object.FindObjectOfType(typeof(LoginCreateClick))).chkBox.isChecked);
        s.Do("tap ClosePop");
        Assert.Null(Object.FindObjectOfType(typeof(agreement)));
    }

    [Fact]
    public void SelectingAnInputLiftsItsPanel()
    {
        Session s = new Session();
        s.English();
        GameObject id = ((LoginClick)Object.FindObjectOfType(typeof(LoginClick))).lbId.gameObject;
        float y = PanelMgr.Instance.p_login.transform.localPosition.y;
        // Selecting the ID field lifts the login panel by 150, and deselecting it puts the panel
        // back at y.
        id.SendMessage("OnSelect", true);
        Assert.Equal(y + 150, PanelMgr.Instance.p_login.transform.localPosition.y);
        id.SendMessage("OnSelect", false);
        Assert.Equal(y, PanelMgr.Instance.p_login.transform.localPosition.y);
    }

    [Fact]
    public void TheLoadingOverlayBlinksUntilShortlyAfterTheReply()
    {
        Session s = new Session();
        s.English();
        // The header is set for request 100 before the send, which brings up the loading overlay.
        AppDelegate.Instance.defaultJsonHeader(100);
        AppDelegate.Instance.send(100);
        Loading loading = PanelMgr.Instance.p_loading.GetComponent<Loading>();
        Assert.True(loading.gameObject.activeSelf);
        bool first = loading.spr_effect1.gameObject.activeSelf;
        Engine.Run(0.12f);
        // By 0.12 s the effect sprite has toggled. At 0.3 s in total the overlay is still shown,
        // and by 0.6 s it is hidden.
        Assert.NotEqual(first, loading.spr_effect1.gameObject.activeSelf);
        Engine.Run(0.18f);
        Assert.True(loading.gameObject.activeSelf);
        Engine.Run(0.3f);
        Assert.False(loading.gameObject.activeSelf);
    }

    [Fact]
    public void AToastShowsThenFades()
    {
        Session s = new Session();
        AppDelegate.Instance.showPopupToast("hello", 2.5f);
        Engine.Run(1);
        // For a 2.5 s toast the alpha is still 1 at 1 s and 0 at 2.6 s; after that the toast text
        // no longer shows in the dump.
        Assert.Equal(1f, PanelMgr.Instance.lb_toast.alpha);
        Engine.Run(1.6f);
        Assert.Equal(0f, PanelMgr.Instance.lb_toast.alpha);
        Assert.DoesNotContain("hello", s.Do("show p_toast"));
    }

    [Fact]
    public void TheFpsFontAndSpinnerRun()
    {
        Session s = new Session();
        // After a one-second wait, the FPS label reads 5 in the simulated engine.
        Assert.Contains("FPSDisplayScript/label = FPS:5", s.Do("wait 1"));
        UILabel touch = ((fontSetting)Object.FindObjectOfType(typeof(fontSetting))).GetComponent<UILabel>();
        fontSetting font = touch.GetComponent<fontSetting>();
        Engine.Run(3);
        // The label font changes to nanum_font by 3 s and to arial_font by 6 s.
        Assert.Same(font.nanum_font, touch.font);
        Engine.Run(3);
        Assert.Same(font.arial_font, touch.font);
        PanelMgr.Instance.p_loading.SetActive(true);
        MyTweenRotation spin = PanelMgr.Instance.p_loading.GetComponentInChildren<MyTweenRotation>();
        Engine.Run(0.3f);
        Quaternion a = spin.transform.localRotation;
        Engine.Run(0.3f);
        // Two samples 0.3 s apart must differ in z rotation, which shows the spinner turns while
        // loading is active.
        Assert.NotEqual(a.z, spin.transform.localRotation.z);
        Assert.Equal(UITweener.Style.Loop, spin.style);
    }
}
