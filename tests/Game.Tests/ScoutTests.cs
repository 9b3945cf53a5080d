/*
 * Exercises the scouting panel. It covers the status display, choosing a region, the timed scout
 * paid with money, the special scout paid with cash, signing or releasing the found player, and
 * the server's refusals. Each case opens the panel through the slide menu. Server fields such as
 * ScoutEnd, Money or Cash are changed through Account's callback under the World lock, and the
 * panel is then reopened so the client fetches them again. Client values are read from the
 * ScoutMgr, UserInfo and AppDelegate singletons.
 */
using System;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

public class ScoutTests
{
    /// <summary>
    /// Taps the slide menu and then the scout button, and returns the same session so it can wrap
    /// NewUser or Veteran.
    /// </summary>
    static Session Open(Session s) { s.Do("tap MenuBtnClick", "tap btn_scout"); return s; }
    /// <summary>
    /// The scout status view held by ScoutMgr; it reflects the last time the panel was opened.
    /// </summary>
    static ScoutInfoRequest Status { get { return ScoutMgr.Instance.scountinfo; } }
    /// <summary>The server's record of that account, changed under the World lock when a change is given.</summary>
    static User Account(string id, Action<User> change = null) { lock (Session.Server.World) { User u = Session.Account(id); change?.Invoke(u); return u; } }

    [Fact]
    public void TheStatusShowsLevelExpAndTheSendButtonOrTheTimeLeft()
    {
        Session s = Open(Session.NewUser("sc1"));
        Assert.Equal("1", Status.label_level.text);
        Assert.Equal("btn_norma_scout", Status.spr_scouting.spriteName);
        Assert.True(Status.child_money.activeSelf);
        Assert.False(Status.child_time.activeSelf);
        // By the time the panel reads it, a little under 90.5 minutes remain, and the label is
        // expected as 01h 31m. With level 2 and 5 exp, the slider is expected at 0.25.
        Account("sc1", u => { u.ScoutLevel = 2; u.ScoutExp = 5; u.ScoutEnd = DateTime.Now.AddMinutes(90.5); });
        string shown = s.Do("tap MenuBtnClick", "tap btn_scout");
        Assert.Contains("ScoutInfoRequest/label_level = 2", shown);
        Assert.Contains("ScoutInfoRequest/child_time/label_time = 01h 31m", shown);
        Assert.Equal(0.25f, Status.slider_exp.value);
        Assert.Equal("btn_ing_scout", Status.spr_scouting.spriteName);
        Assert.False(Status.child_money.activeSelf);
    }

    [Fact]
    public void ARegionTurnsOnItsTextAndButtonAndTheOthersOff()
    {
        Session s = Open(Session.NewUser("sc2"));
        // Region 4 is chosen first, so choosing 2 afterwards must also switch region 4 back off.
        s.Do("tap ContinentClick#4");
        Assert.Contains("p_scout/label_text = Better chance of a defender", s.Do("tap ContinentClick#2"));
        ContinentClick c = (ContinentClick)UnityEngine.Object.FindObjectOfType(typeof(ContinentClick));
        // Only the second of the four buttons and side sprites is on, matching region 2.
        Assert.Equal(new[] { "btn_scout_off", "btn_scout_on", "btn_scout_off", "btn_scout_off" }, c.btn.Select(b => b.normalSprite));
        Assert.Equal(new[] { "scout_off", "scout_on", "scout_off", "scout_off" }, c.sprRight.Select(r => r.spriteName));
        Assert.Equal(2, ScoutMgr.Instance.nSelectContinent);
    }

    [Fact]
    public void SendingScoutsChargesTheFeeShowsTheTimeAndCannotBeRepeated()
    {
        Session s = Open(Session.NewUser("sc3"));
        // The fee popup shows 100M against the new user's 10,000 starting money.
        string popup = s.Do("tap ContinentClick#4", "tap ScoutClick");
        Assert.Contains("panel_popup_m/lb_money = 100M", popup);
        Assert.Contains("panel_popup_m/lb_my_money = 10,000", popup);
        string sent = s.Do("tap ScoutSendClick");
        // After sending, the top menu shows 10,000 - 100 = 9,900 and a one-hour timer.
        Assert.Contains("p_top_menu/lb_money = 9,900", sent);
        Assert.Contains("child_time/label_time = 01h 00m", sent);
        User u = Account("sc3");
        Assert.Equal(9900, u.Money);
        Assert.Equal(4, u.ScoutLocation);
        Assert.NotNull(u.ScoutEnd);
        // A second ScoutClick while the scout is out must not open the pay popup, and the server's
        // money stays at 9,900.
        s.Do("tap ScoutClick");
        Assert.False(((ScoutClick)UnityEngine.Object.FindObjectOfType(typeof(ScoutClick))).panel_popup_m.activeSelf);
        Assert.Equal(9900, Account("sc3").Money);
    }

    [Fact]
    public void WhenTheTimeIsUpTheFoundPlayerShows()
    {
        Session s = Open(Session.NewUser("sc4"));
        s.Do("tap ScoutClick", "tap ScoutSendClick");
        Account("sc4", u => u.ScoutEnd = DateTime.Now.AddSeconds(30));
        // With 30 seconds left the label reads 00h 01m, so a part of a minute shows as a whole
        // minute.
        Assert.Contains("label_time = 00h 01m", s.Do("tap MenuBtnClick", "tap btn_scout"));
        // Once the time has run out during the wait, the label shows the finished text instead of
        // a time.
        Assert.Contains("label_time = 발굴완료", s.Do("wait 60"));
        s.Do("wait 120");
        // After a further wait, the client's scout date is cleared to 0.
        Assert.Equal(0, UserInfo.Instance.nScout_Date);
        // With the end already passed on the server, reopening shows 00h 00m, and ScoutClick then
        // collects the found player instead of opening the pay popup.
        Account("sc4", u => u.ScoutEnd = DateTime.Now.AddSeconds(-1));
        Assert.Contains("label_time = 00h 00m", s.Do("tap MenuBtnClick", "tap btn_scout"));
        string found = s.Do("tap ScoutClick");
        User a = Account("sc4");
        Assert.Contains("Prefab_playerInfo/t_lb_name = " + a.ScoutFind.Name, found);
        // The face's hair sprite name is built from the server player's Hair value.
        Assert.Equal("hair_" + a.ScoutFind.Hair, ScoutMgr.Instance.Prefab_Player_Face.GetComponent<FaceMgr>()._hair.spriteName);
        Assert.Equal(1, ScoutMgr.Instance.nScoutType);
        // Collecting clears ScoutEnd and grants 1 scout exp.
        Assert.Null(a.ScoutEnd);
        Assert.Equal(1, a.ScoutExp);
    }

    [Fact]
    public void ASpecialScoutChargesCashAndFindsAPlayerAtOnce()
    {
        // A Veteran has finished the tutorial, so the special scout is charged: 10 of the 100
        // starting cash, leaving 90.
        Session s = Open(Session.Veteran("sc6"));
        Assert.Contains("panel_popup_c/lb_money = 10C", s.Do("tap ScoutSpecialClick"));
        string found = s.Do("tap ScoutSendSpecialClick");
        User u = Account("sc6");
        Assert.Contains("p_top_menu/lb_cash = 90", found);
        Assert.Contains("t_lb_name = " + u.ScoutFind.Name, found);
        Assert.Equal(90, u.Cash);
        Assert.Equal(2, ScoutMgr.Instance.nScoutType);
    }

    [Fact]
    public void DuringTheTutorialTheSpecialScoutIsFree()
    {
        Session s = Open(Session.NewUser("sc7"));
        // A new user is still in the tutorial, so the special scout leaves cash at 100 on both the
        // server and the client.
        Assert.Contains("lb_text = Your first special scout is free.", s.Do("tap ScoutSpecialClick"));
        Assert.Contains("t_lb_name = ", s.Do("tap ScoutSendSpecialClick"));
        Assert.Equal(100, Account("sc7").Cash);
        Assert.Equal(100, UserInfo.Instance.nCash);
    }

    [Fact]
    public void SigningPaysAndJoinsTheSquadReleasingLetsHimGo()
    {
        Session s = Open(Session.NewUser("sc8"));
        s.Do("tap ScoutSpecialClick", "tap ScoutSendSpecialClick");
        PlayerInfo p = AppDelegate.Instance.scount_info;
        // The client computes the contract price from the found player's stats, and the server
        // must charge that same amount.
        int price = p._stat.getRenewContractMoney(), squad = Account("sc8").Team.Roster.Count;
        Assert.Contains("panel_confirm/lb_money = " + price + "M", s.Do("tap ScoutContract"));
        string signed = s.Do("tap ScoutContractConfirm");
        Assert.Contains("lb_toast = " + p._name + " scouted. See the news.", signed);
        // The money label uses thousands separators, so 10000 - 450 = 9550 would print as 9,550.
        Assert.Contains("p_top_menu/lb_money = " + (10000 - price).ToString("#,#0"), signed);
        User u = Account("sc8");
        Assert.Equal(10000 - price, u.Money);
        Assert.Contains(u.Team.Roster, x => x.Idx == p._idx && x.Name == p._name);
        // The signed player is the same PlayerInfo object, appended to the end of the client's
        // squad list.
        Assert.Same(p, AppDelegate.Instance.arrPlayerList.Last());
        Assert.Equal("Scouted player signed", u.News.Last().Title);

        // A second special scout is found and then cancelled. The server drops ScoutFind, the
        // client drops its player, and the roster keeps only the first signing.
        s.Do("tap ScoutSpecialClick", "tap ScoutSendSpecialClick", "tap ScoutContractCancel");
        Assert.Null(Account("sc8").ScoutFind);
        Assert.Null(AppDelegate.Instance.scount_info);
        Assert.Equal(squad + 1, u.Team.Roster.Count);
        Assert.False(ScoutMgr.Instance.panel_popup_player.activeSelf);
    }

    [Fact]
    public void ShortOfMoneyOrCashTheServerSaysSo()
    {
        Session s = Open(Session.Veteran("sc9"));
        // Money 50 is below the 100 fee and cash 5 is below the 10 cash fee. The panel is not
        // reopened, so the client still holds its earlier values.
        Account("sc9", u => { u.Money = 50; u.Cash = 5; });
        Assert.Contains("lb_toast = Not enough money.", s.Do("tap ScoutClick", "tap ScoutSendClick"));
        // A refused send must not mark a scout as under way on the client.
        Assert.False(UserInfo.Instance.bScout);
        Assert.Contains("lb_toast = Not enough cash.", s.Do("tap ScoutSpecialClick", "tap ScoutSendSpecialClick"));
        Assert.Equal(100, UserInfo.Instance.nCash);
        // With cash restored, the special scout succeeds (100 - 10 = 90), but money 0 cannot pay
        // the contract, so ScoutFind and the squad size stay as they were.
        Account("sc9", u => { u.Money = 0; u.Cash = 100; });
        s.Do("tap ScoutSpecialClick", "tap ScoutSendSpecialClick");
        int squad = AppDelegate.Instance.arrPlayerList.Count;
        Assert.Contains("lb_toast = Not enough money.", s.Do("tap ScoutContract", "tap ScoutContractConfirm"));
        Assert.Equal(squad, AppDelegate.Instance.arrPlayerList.Count);
        User a = Account("sc9");
        Assert.NotNull(a.ScoutFind);
        Assert.Null(a.ScoutEnd);
        Assert.Equal(90, a.Cash);
    }
}
