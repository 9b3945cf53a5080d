/*
 * Drives the transfer market through a Session: the buy list with its paging, filter and sort,
 * opening a player, buying, and listing a bench player for sale. Each test checks the text shown,
 * the client's lists on AppDelegate and TradePanelMgr, and the server World's market, accounts and
 * teams. OnServer reads or edits World under a lock on World, as the tests do whenever they change
 * server state directly. The last test feeds list replies straight into AppDelegate.ResponseCB,
 * setting TradeMgr's page, term and order first, to check the client's sorting alone.
 */
using System;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

public class MarketTests
{
    static AppDelegate App { get { return AppDelegate.Instance; } }
    static TradePanelMgr Trade { get { return TradePanelMgr.Instance; } }

    /// <summary>
    /// A new user opens the market from the menu; shown returns what that displayed.
    /// </summary>
    static Session Market(string id, out string shown)
    {
        Session s = Session.NewUser(id);
        shown = s.Do("tap MenuBtnClick", "tap btn_market");
        return s;
    }

    /// <summary>
    /// Counts the row widgets drawn under a table, to compare with the list behind it.
    /// </summary>
    static int Rows(GameObject table) { return table.GetComponentsInChildren<TradeViewInfo>().Length; }

    /// <summary>
    /// Runs f on the World under its lock and returns f's result.
    /// </summary>
    static T OnServer<T>(Func<World, T> f) { lock (Session.Server.World) return f(Session.Server.World); }

    [Fact]
    public void TheBuyListPagesFiltersAndSorts()
    {
        string shown;
        Session s = Market("mkb", out shown);
        PlayerInfo top = App.arrTradeList[0];
        Assert.Contains("lb_name = " + top._name, shown);
        Assert.Contains("lb_price = " + top._money, shown);
        Assert.Contains("lb_pos = " + top.getPositionName(true), shown);
        // The client carries the server's total in t_finishing, and the first row has the highest
        // total on the market.
        Assert.Equal(OnServer(w => w.Market.Max(l => l.Player.Total)), top._stat.t_finishing);
        // Rows come in pages of 10: the first page draws 10, and SearchMore adds a second for 20.
        Assert.Equal(10, Rows(Trade.table_in));
        s.Do("tap SearchMoreClick");
        Assert.Equal(20, App.arrTradeList.Count);
        Assert.Equal(20, Rows(Trade.table_in));
        Assert.Equal(App.arrTradeList.Select(p => p._stat.t_finishing).OrderByDescending(t => t), App.arrTradeList.Select(p => p._stat.t_finishing));

        // Filters to midfielders; positions 5 to 11 count as MF, and page 1 holds at most 10 of
        // them.
        shown = s.Do("tap FilterClick", "pick ResultTermClick#1 MF", "tap FilterClick", "tap SearchClick");
        Assert.Contains("lb_pos = " + App.arrTradeList[0].getPositionName(true), shown);
        int midfield = OnServer(w => w.Market.Count(l => l.Player.PosMain >= 5 && l.Player.PosMain <= 11));
        Assert.Equal(Math.Min(10, midfield), App.arrTradeList.Count);
        Assert.All(App.arrTradeList, p => Assert.InRange(p._pos_main, 5, 11));

        // Order button 4 sorts by price, highest first, and redraws one row per entry.
        s.Do("tap ResultOrderClick#4");
        Assert.Equal(App.arrTradeList.Select(p => p._money).OrderByDescending(m => m), App.arrTradeList.Select(p => p._money));
        Assert.Equal(App.arrTradeList.Count, Rows(Trade.table_in));
    }

    [Fact]
    public void ARowOpensThePlayerUnlessHeIsSold()
    {
        string shown;
        Session s = Market("mki", out shown);
        int idx = App.arrTradeList[0]._idx;
        Player p = OnServer(w => w.Market.First(l => l.Idx == idx).Player);
        shown = s.Do("tap TradeInSelClick#1");
        Assert.Contains("Prefab_TradeOut_playerInfo/t_lb_name = " + p.Name, shown);
        Assert.Contains("Prefab_TradeOut_playerInfo/t_lb_height = " + p.Height + "cm " + p.Weight + "kg", shown);
        // The face's hair sprite name is "hair_" followed by the player's hair value.
        Assert.Equal("hair_" + p.Hair, Trade.Prefab_Player_Face.GetComponent<FaceMgr>()._hair.spriteName);
        Assert.True(Trade.Panel_buy.activeInHierarchy);
        Assert.False(Trade.Panel_trade_in.activeSelf);

        s.Do("tap ClosePopupClick");
        Assert.True(Trade.Panel_trade_in.activeSelf);
        idx = App.arrTradeList[1]._idx;
        // Removing the listing on the server makes the next tap end in a refusal toast with no
        // popup.
        OnServer(w => w.Market.RemoveAll(l => l.Idx == idx));
        Assert.Contains("lb_toast = That player has already been signed.", s.Do("tap TradeInSelClick#2"));
        Assert.False(Trade.Panel_popup_player.activeSelf);
    }

    [Fact]
    public void BuyingChargesAndTheNewsBringsHimIn()
    {
        string shown;
        Session s = Market("mkc", out shown);
        PlayerInfo row = App.arrTradeList[0];
        s.Do("tap TradeInSelClick#1");
        // The buy confirmation shows the cash price with a C suffix.
        Assert.Contains("Panel_confirm_buy/lb_price = " + row._cash + "C", s.Do("tap TradeBuyClick"));
        shown = s.Do("tap TradeBuyConfirmClick");
        Assert.Contains("lb_toast = " + row._name + " signed. See the news.", shown);
        // Money is shown with "#,#0": for a 1,200 price, 10000 - 1200 = 8800 shows as "8,800".
        Assert.Contains("lb_money = " + (10000 - row._money).ToString("#,#0"), shown);
        User u = Session.Account("mkc");
        Assert.Equal(10000 - row._money, u.Money);
        Assert.Equal(100 - row._cash, u.Cash);
        Assert.Equal(100 - row._cash, UserInfo.Instance.nCash);
        Assert.False(OnServer(w => w.Market.Exists(l => l.Idx == row._idx)));
        Assert.DoesNotContain(App.arrTradeList, p => p._idx == row._idx);

        s.Do("tap MenuBtnClick", "tap btn_home");
        // The transfer news is the newest, so it is row 1, and reading it adds him to the roster.
        Assert.Equal("Transfer completed: " + row._name, App.arrNewsList[0]._title);
        Assert.Contains("lb_toast = Your team just got stronger.", s.Do("tap NewsRead#1", "tap btn_read"));
        Assert.Contains(App.arrPlayerList, p => p._idx == row._idx);
        Assert.NotNull(u.Team.FindPlayer(row._idx));

        // The bought row leaves the list with its widget, though reply 24 gave the panel a new record for it.
        s.Do("tap MenuBtnClick", "tap btn_market", "tap TradeInSelClick#1", "tap TradeBuyClick");
        App.ResponseCB("{\"code\":23,\"error\":0,\"cash\":0,\"money\":0,\"idx\":0}", null);
        // Row widgets and list entries stay equal in number.
        Assert.Equal(App.arrTradeList.Count, Rows(Trade.table_in));
    }

    [Fact]
    public void SellingListsABenchPlayerForTheFee()
    {
        string shown;
        Session s = Market("mks", out shown);
        shown = s.Do("tap TopMenuRight");
        Assert.Contains("TopMenuView/lb_center = Sell", shown);
        // The sell table lists exactly the bench, players in formation slot 0, in roster order.
        PlayerInfo[] bench = App.arrPlayerList.Where(p => p._formation == 0).ToArray();
        Assert.Equal(bench, Trade.table_out.GetComponentsInChildren<TradeOutSelClick>().Select(r => r._info));
        PlayerInfo him = bench[0];
        Assert.Contains("t_lb_name = " + him._name, s.Do("tap TradeOutSelClick#1"));
        s.Do("tap TradeSellClick", "tap btn_price_up");
        Assert.Contains("lb_price = 710", s.Do("hold btn_price_up 1.5"));
        shown = s.Do("tap TradeSellConfirmClick");
        Assert.Contains("lb_toast = " + him._name + " listed on the transfer market.", shown);
        // Listing takes 5 of the starting 100 cash.
        Assert.Contains("lb_cash = 95", shown);
        Assert.DoesNotContain(him, App.arrPlayerList);
        Assert.Equal(bench.Length - 1, Rows(Trade.table_out));
        User u = Session.Account("mks");
        Assert.Null(u.Team.FindPlayer(him._idx));
        // The listing keeps the player's idx, the 710 price and the seller's team.
        Listing l = OnServer(w => w.Market.Single(x => x.Idx == him._idx));
        Assert.Equal(710, l.Money);
        Assert.Same(u.Team, l.Seller);

        // Another user buys him: the seller is paid.
        OnServer(w => { foreach (string k in Player.StatKeys) l.Player.Stats[k] = 99; return 0; });
        Session buyer = Market("mkt", out shown);
        Assert.Equal(him._idx, App.arrTradeList[0]._idx);
        buyer.Do("tap TradeInSelClick#1", "tap TradeBuyClick", "tap TradeBuyConfirmClick");
        // The seller is paid on the server: 10,000 + 710 = 10,710, and logging back in shows it.
        Assert.Equal(10710, u.Money);
        Session.LogIn("mks");
        Assert.Equal(10710, UserInfo.Instance.nMoney);
    }

    [Fact]
    public void ShortOfMoneyOrCashTheServerRefusesAndThePriceStaysInRange()
    {
        string shown;
        Session s = Market("mke", out shown);
        User u = Session.Account("mke");
        // Emptying the account under the lock makes the next buy fail on the server.
        lock (Session.Server.World) { u.Money = 0; u.Cash = 0; }
        int idx = App.arrTradeList[0]._idx;
        Assert.Contains("lb_toast = Not enough money.", s.Do("tap TradeInSelClick#1", "tap TradeBuyClick", "tap TradeBuyConfirmClick"));
        Assert.True(OnServer(w => w.Market.Exists(l => l.Idx == idx)));
        // The refusal leaves the client's money at its starting 10,000.
        Assert.Equal(10000, UserInfo.Instance.nMoney);

        s.Do("tap ClosePopupClick", "tap TopMenuRight", "tap TradeOutSelClick#1", "tap TradeSellClick");
        UILabel price = Trade.Panel_confirm_sell.GetComponentInChildren<TradeSellConfirmClick>().lb_price;
        // Holding down stops at 10 and holding up stops at 9990, the range of the asking price.
        s.Do("hold btn_price_down 2");
        Assert.Equal("10", price.text);
        s.Do("hold btn_price_up 4");
        Assert.Equal("9990", price.text);
        int count = App.arrPlayerList.Count;
        // With no cash for the fee the listing is refused, and the player, the cash and the 18-man
        // roster all stay.
        Assert.Contains("lb_toast = Not enough cash for the market fee.", s.Do("tap TradeSellConfirmClick"));
        Assert.Equal(count, App.arrPlayerList.Count);
        Assert.Equal(100, UserInfo.Instance.nCash);
        Assert.Equal(18, u.Team.Roster.Count);
    }

    [Fact]
    public void TheListSortsByTheChosenTermAndOrder()
    {
        string shown;
        Market("mkt", out shown);
        // Three players whose fields order differently: total C 80, A 60, B 40; age A 30, C 25, B
        // 20; days C 7, A 5, B 1; price B 300, C 200, A 100; grade B 5, C 3, A 2.
        string list = "[{\"idx\":1,\"grade\":2,\"pos_main\":1,\"name\":\"A\",\"age\":30,\"daycount\":5,\"money\":100,\"cash\":0,\"total\":60},"
            + "{\"idx\":2,\"grade\":5,\"pos_main\":2,\"name\":\"B\",\"age\":20,\"daycount\":1,\"money\":300,\"cash\":0,\"total\":40},"
            + "{\"idx\":3,\"grade\":3,\"pos_main\":3,\"name\":\"C\",\"age\":25,\"daycount\":7,\"money\":200,\"cash\":0,\"total\":80}]";
        // Index 0 is unused because the terms start at 1.
        string[] high = { null, "CAB", "ACB", "CAB", "BCA", "BCA" };   // by term 1 ability, 2 age, 3 days, 4 price, 5 grade
        TradeMgr mgr = TradeMgr.Instance;
        for (int term = 1; term <= 6; term++)
            foreach (bool order in new[] { true, false })
            {
                // Page 1, so each reply starts the list afresh; the assertion expects exactly the
                // three names.
                mgr.nFilterPage = 1;
                mgr.nFilterTerms = term;
                mgr.bFilterOrder = order;
                App.ResponseCB("{\"code\":21,\"error\":0,\"tradelist\":" + list + "}", null);
                // Term 6 keeps the reply's order ABC either way; otherwise the order flag false
                // reverses the highest-first order, e.g. term 4 gives BCA or ACB.
                string want = term == 6 ? "ABC" : order ? high[term] : new string(high[term].Reverse().ToArray());
                Assert.Equal(want, string.Concat(App.arrTradeList.Select(p => p._name)));
            }
    }
}
