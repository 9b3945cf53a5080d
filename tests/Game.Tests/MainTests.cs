/*
 * Drives the main panel through a Session: the menu and back key, the news list, and reading
 * notices, gifts and signings. Each test compares what is shown, the client's lists on AppDelegate
 * and the server account reached through Session.Account. News rows are tapped with 1-based
 * numbers, while Row takes a 0-based list index. A test's later steps depend on the state its
 * earlier taps leave behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainTests
{
    /// <summary>
    /// Zero-based: Row(0) is the top, newest row.
    /// </summary>
    static NewsViewInfo Row(int i) { return AppDelegate.Instance.arrNewsList[i]._item.GetComponent<NewsViewInfo>(); }

    [Fact]
    public void TheMenuGoesToASectionAndHomeComesBack()
    {
        Session s = Session.NewUser("lena");
        s.Do("tap NewsRead#1");
        s.Do("tap MenuBtnClick", "tap btn_league");
        Assert.True(PanelMgr.Instance.p_league.activeSelf);
        Assert.False(PanelMgr.Instance.p_main.activeSelf);
        // Before the tutorial is done, the back key only shows a toast and leaves the league panel
        // open.
        Assert.Contains("lb_toast = Please finish the tutorial first.", s.Do("key escape"));
        Assert.True(PanelMgr.Instance.p_league.activeSelf);
        s.Do("tap MenuBtnClick", "tap btn_home");
        Assert.True(PanelMgr.Instance.p_main.activeSelf);
        Assert.False(PanelMgr.Instance.p_league.activeSelf);
        // Going home also closes any news item that is still open.
        Assert.False(NewsItem.Instance.item_content_read.activeSelf);
    }

    [Fact]
    public void TheBackKeyReturnsToMainOnceTheTutorialIsDone()
    {
        Session s = Session.Veteran("mona");
        s.Do("tap MenuBtnClick", "tap btn_rank", "key escape");
        Assert.True(PanelMgr.Instance.p_main.activeSelf);
        Assert.False(PanelMgr.Instance.p_rank.activeSelf);
    }

    [Fact]
    public void TheNewsListsNewestFirstWithUnreadMarked()
    {
        Session s = Session.NewUser("nina");
        // The server's news without match news (type 4), reversed, because the list shows the
        // newest first.
        string[] titles = Session.Account("nina").News.Where(n => n.Type != 4).Select(n => n.Title).Reverse().ToArray();
        Assert.Equal(titles, AppDelegate.Instance.arrNewsList.Select(n => n._title).ToArray());
        // An unread row uses the list_new background, and the unread badge is on.
        Assert.Equal("list_new", Row(0).spr_bg.spriteName);
        Assert.True(UIUpdate.Instance.newsExist.gameObject.activeSelf);
    }

    [Fact]
    public void MatchNewsShowsOnlyOnceTheTutorialIsDone()
    {
        Session.Veteran("olga");
        // Once the tutorial is done, exactly two match news items appear.
        Assert.Equal(2, AppDelegate.Instance.arrNewsList.Count(n => n._type == 4));
    }

    [Fact]
    public void OpeningANewsItemShowsItsViewAndReadButton()
    {
        Session s = Session.NewUser("paul");
        NewsInfo notice = AppDelegate.Instance.arrNewsList.Last();
        // The notice is the bottom row, so its 1-based tap number is the list's count.
        string shown = s.Do("tap NewsRead#" + AppDelegate.Instance.arrNewsList.Count);
        Assert.Contains("item_content_read/lb_title = " + notice._title, shown);
        Assert.Contains("item_content_read/lb_content = " + notice._content, shown);
        Assert.True(NewsItem.Instance.item_content_read.GetComponent<NewsContentViewInfo>().btn_read.gameObject.activeSelf);
        Assert.False(NewsItem.Instance.item_content_gift.activeSelf);
    }

    [Fact]
    public void ReadingANoticeMarksItReadAndOpensTheNext()
    {
        Session s = Session.NewUser("quin");
        int last = AppDelegate.Instance.arrNewsList.Count - 1;
        string shown = s.Do("tap NewsRead#" + (last + 1), "tap btn_read");
        // The read notice switches to the list_check background.
        Assert.Equal("list_check", Row(last).spr_bg.spriteName);
        // Reading opens the next row up, index last - 1, which here shows in the gift view.
        Assert.Contains("item_content_gift/lb_title = " + AppDelegate.Instance.arrNewsList[last - 1]._title, shown);
        // The read flag is also set to 1 on the server's copy of the notice.
        Assert.Equal(1, Session.Account("quin").News.First(n => n.Type == 1).Read);
    }

    [Fact]
    public void ClaimingGiftsPaysMoneyAndCash()
    {
        Session s = Session.NewUser("rosa");
        int row = AppDelegate.Instance.arrNewsList.FindIndex(n => n._type == 2) + 1;
        string claimed = s.Do("tap NewsRead#" + row, "tap btn_read");
        // Starting money is 10,000, so the 500 gift gives 10,500; cash goes from 100 to 110.
        Assert.Contains("lb_toast = 500M added to your money.", claimed);
        Assert.Contains("lb_money = 10,500", claimed);
        row = AppDelegate.Instance.arrNewsList.FindIndex(n => n._type == 5) + 1;
        Assert.Contains("lb_toast = 10C added to your cash.", s.Do("tap NewsRead#" + row, "tap btn_read"));
        Assert.Equal(10500, Session.Account("rosa").Money);
        Assert.Equal(110, Session.Account("rosa").Cash);
        Assert.Equal(110, UserInfo.Instance.nCash);
    }

    [Fact]
    public void ASigningJoinsTheRosterOnce()
    {
        Session s = Session.NewUser("sami");
        int count = AppDelegate.Instance.arrPlayerList.Count;
        int row = AppDelegate.Instance.arrNewsList.FindIndex(n => n._type == 3) + 1;
        Assert.Contains("lb_toast = Your team just got stronger.", s.Do("tap NewsRead#" + row, "tap btn_read"));
        Assert.Equal(count + 1, AppDelegate.Instance.arrPlayerList.Count);
        Assert.Equal(count + 1, Session.Account("sami").Team.Roster.Count);
        s.Do("tap NewsRead#" + row);
        // The read button is hidden once read; its click still reaches the server's refusal.
        NewsItem.Instance.item_content_trade.GetComponent<NewsContentViewInfo>().btn_read.gameObject.SendMessage("OnClick");
        // The wait lets the refusal arrive; the roster count stays where the first signing left
        // it.
        Assert.Contains("lb_toast = That player has already been signed.", s.Do("wait 1"));
        Assert.Equal(count + 1, AppDelegate.Instance.arrPlayerList.Count);
    }

    [Fact]
    public void TheBadgeGoesOffWhenAllIsRead()
    {
        Session s = Session.NewUser("tina");
        // Goes from the bottom row up, the order in which reading one item opens the next.
        for (int i = AppDelegate.Instance.arrNewsList.Count; i >= 1; i--) s.Do("tap NewsRead#" + i, "tap btn_read");
        Assert.False(UIUpdate.Instance.newsExist.gameObject.activeSelf);
        // Every non-match item is marked read on the server.
        Assert.All(Session.Account("tina").News.Where(n => n.Type != 4), n => Assert.Equal(1, n.Read));
    }
}
