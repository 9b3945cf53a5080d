/*
 * Exercises the first screens: the version check on touch, the language choice, sign-up, naming
 * the team, login, remembered credentials and the slide menu. Each case builds its own Session. A
 * second Session with keepPrefs true stands for a later start on the same device, with PlayerPrefs
 * kept. Cases that change Session.Server.Options restore them in finally, because that server is
 * one static shared by every case. Each case uses its own account IDs, since every account lives
 * in the same World.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TouchShowsTheLoginObjectAndANewerVersionAsksForTheUpdate()
    {
        // The server reports version 3 with auto-update on; the finally block sets them back to 2
        // and 0.
        Session.Server.Options.NewVersion = 3;
        Session.Server.Options.AutoUpdate = 1;
        try
        {
            Session s = new Session();
            string touched = s.Do("tap TouchTouch");
            // The language picker lists seven languages, with its first entry selected.
            Assert.Contains("LanguageSelect = 한국어 [한국어 | English | 日本語 | Português | Español | Français | Deutsch]", touched);
            Assert.True(PanelMgr.Instance.p_version.activeInHierarchy);
            // The update button opens the server's configured UpdateUrl.
            Assert.Contains("open " + Session.Server.Options.UpdateUrl, s.Do("tap VersionUpdate"));
        }
        finally { Session.Server.Options.NewVersion = 2; Session.Server.Options.AutoUpdate = 0; }
    }

    [Fact]
    public void ANewerVersionWithoutAutoUpdateOnlyToasts()
    {
        Session.Server.Options.NewVersion = 3;
        try
        {
            Session s = new Session();
            // Without AutoUpdate, the newer version is only announced in a toast and the version
            // panel stays hidden.
            Assert.Contains("lb_toast = You need to update version 3", s.Do("tap TouchTouch"));
            Assert.False(PanelMgr.Instance.p_version.activeInHierarchy);
        }
        finally { Session.Server.Options.NewVersion = 2; }
    }

    [Fact]
    public void TheLanguageIsPickedOnceAndSentWithEveryRequest()
    {
        Session s = new Session();
        string shown = s.Do("tap TouchTouch", "pick LanguageSelect Deutsch", "tap LanguageClick");
        Assert.Contains("lb_text = Melde dich mit ID und Passwort an", shown);
        Assert.True(PanelMgr.Instance.p_login.activeInHierarchy);
        // Deutsch is seventh in the picker's list and is expected as nLang 7.
        Assert.Equal(7, AppDelegate.Instance.nLang);
        // The login error comes back in German, so the chosen language reaches the server along
        // with the request.
        Assert.Contains("lb_toast = Diese ID existiert nicht.", s.Do("type lbId nobody", "type lbPw secret", "tap LoginClick"));

        // A later start with the same prefs skips the picker and keeps language 7.
        Session next = new Session(keepPrefs: true);
        next.Do("tap TouchTouch");
        Assert.False(Object.FindObjectOfType(typeof(LanguageSelect)));
        Assert.True(PanelMgr.Instance.p_login.activeInHierarchy);
        Assert.Equal(7, AppDelegate.Instance.nLang);
    }

    [Fact]
    public void AnAccountIsCreatedAndGoesOnToNaming()
    {
        Session s = new Session();
        s.English();
        Assert.Contains("lb_text = Pick a team colour", s.Join("carol", "secret"));
        Assert.True(PanelMgr.Instance.p_name.activeInHierarchy);
        // The server holds the password, but nothing is saved in PlayerPrefs because the remember
        // box was not ticked.
        Assert.Equal("secret", Session.Account("carol").Password);
        Assert.Equal("", PlayerPrefs.GetString("userPw"));
    }

    [Fact]
    public void SignUpMistakesAreToasted()
    {
        Session.NewUser("erin");
        Session s = new Session();
        // LanguageClick is tapped without picking, so the picker's default language stays and the
        // toasts below arrive in it. The terms box is not yet ticked.
        s.Do("tap TouchTouch", "tap LanguageClick");
        Assert.Contains("lb_toast = 이용약관에 동의해 주세요.", s.Join("dave", "secret"));
        s.Do("tap chkBox");
        // With the terms ticked, each bad entry gets its own toast: a 2-character ID, a
        // 3-character password, a mismatched check, then the ID erin that already exists.
        Assert.Contains("lb_toast = 닉네임은 2~6자리로 입력해주세요.", s.Do("type lbId ab", "type lbPw secret", "type lbPwCheck secret", "tap LoginCreateClick"));
        Assert.Contains("lb_toast = 패스워드를 4~8자리로 입력해주세요.", s.Do("type lbId dave", "type lbPw abc", "type lbPwCheck abc", "tap LoginCreateClick"));
        Assert.Contains("lb_toast = 패스워드가 일치하지 않습니다.", s.Do("type lbId dave", "type lbPw secret", "type lbPwCheck secreT", "tap LoginCreateClick"));
        Assert.Contains("lb_toast = 이미 존재하는 닉네임입니다.", s.Do("type lbId erin", "type lbPw secret", "type lbPwCheck secret", "tap LoginCreateClick"));
        // None of the refused attempts created the account.
        Assert.Null(Session.Account("dave"));
    }

    [Fact]
    public void NamingTheTeamLoadsTheMainScreen()
    {
        Session s = new Session();
        s.English();
        s.Join("frank", "secret");
        // Name picks colour 2 unless told not to, which is why the team's Color is 2. New users
        // start with 10,000 money, 100 cash and a welcome news item.
        string main = s.Name("Frank", "Foxes");
        Assert.Contains("p_top_menu/lb_name = Frank", main);
        Assert.Contains("p_top_menu/lb_team = Foxes", main);
        Assert.Contains("p_top_menu/lb_money = 10,000", main);
        Assert.Contains("p_top_menu/lb_cash = 100", main);
        Assert.Contains("prefab_NewsItem(Clone)/lb_title = Welcome, manager", main);
        Assert.Equal(2, Session.Account("frank").Team.Color);
    }

    [Fact]
    public void NamingMistakesAreToasted()
    {
        Session.NewUser("gina");
        Session s = new Session();
        s.English();
        s.Join("gabe", "secret");
        // Each refusal leaves the user on the naming panel, so the next Name call tries again on
        // the same screen.
        Assert.Contains("lb_toast = Please choose a team colour.", s.Name("Gabe", "Geese", colour: false));
        Assert.Contains("lb_toast = Please enter an ID of 2-8 characters.", s.Name("G", "Geese"));
        Assert.Contains("lb_toast = Please enter a PW of 2-8 characters.", s.Name("Gabe", "TheGreatGeese"));
        // Mgina is the manager name NewUser gave gina, so it is already taken.
        Assert.Contains("lb_toast = That name is already taken.", s.Name("Mgina", "Geese"));
    }

    [Fact]
    public void LoggingInGoesStraightToTheMainScreen()
    {
        Session.NewUser("henry");
        Session s = new Session();
        s.English();
        string main = s.Do("type lbId henry", "type lbPw secret", "tap LoginClick");
        Assert.Contains("p_top_menu/lb_name = Mhenry", main);
        Assert.Contains("prefab_NewsItem(Clone)/lb_title", main);
        // Logging in stores a push key on the server.
        Assert.NotNull(Session.Account("henry").PushKey);
    }

    [Fact]
    public void LoginMistakesAreToasted()
    {
        Session.NewUser("iris");
        Session s = new Session();
        s.English();
        Assert.Contains("lb_toast = That ID does not exist.", s.Do("type lbId nobody", "type lbPw secret", "tap LoginClick"));
        Assert.Contains("lb_toast = Wrong password.", s.Do("type lbId iris", "type lbPw wrong", "tap LoginClick"));
    }

    [Fact]
    public void RememberedCredentialsAreFilledOnlyWhileTicked()
    {
        Session.NewUser("jack");
        Session s = new Session();
        s.English();
        // Ticking the box before logging in saves the credentials for the next start.
        s.Do("tap LoginCheckBoxClick", "type lbId jack", "type lbPw secret", "tap LoginClick");
        Session next = new Session(keepPrefs: true);
        Assert.Contains("LoginClick/lbId = jack", next.Do("tap TouchTouch"));
        // Unticking it on the next start clears the saved password, and a third start no longer
        // fills in the ID.
        next.Do("tap LoginCheckBoxClick", "tap LoginClick");
        Assert.Equal("", PlayerPrefs.GetString("userPw"));
        Session after = new Session(keepPrefs: true);
        Assert.DoesNotContain("lbId = jack", after.Do("tap TouchTouch"));
    }

    [Fact]
    public void TheSlideMenuOpensWithTheSeasonTimerAndCloses()
    {
        Session s = Session.NewUser("kate");
        // The menu slides to x 0 and shows the season timer, for example 12day 03:45. Tapping the
        // empty space, or tapping the menu button twice, leaves it at -240.
        Assert.Matches(@"Timerlabel = \d+day \d\d:\d\d", s.Do("tap MenuBtnClick"));
        Assert.Equal(0f, PanelMgr.Instance.p_slidemenu.transform.localPosition.x);
        Assert.True(PanelMgr.Instance.empty_space.activeSelf);
        s.Do("tap EmptySpace");
        Assert.Equal(-240f, PanelMgr.Instance.p_slidemenu.transform.localPosition.x);
        s.Do("tap MenuBtnClick", "tap MenuBtnClick");
        Assert.Equal(-240f, PanelMgr.Instance.p_slidemenu.transform.localPosition.x);
    }
}
