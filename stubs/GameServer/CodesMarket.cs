// Stand-in for the game server: transfer market (20-24), scouting (30-35) and shop (80-83) codes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class Server
    {
        Dictionary<string, object> TradeSell(User u, Req q)
        {
            int fee = q.Int("cash");
            Player p = u.Team.FindPlayer(q.Int("idx"));
            if (p == null || p.Formation != 0) return Fail("Only a bench player of your team can be listed.");
            if (u.Cash < fee) return Fail("Not enough cash for the market fee.");
            int price = q.Int("price");
            u.Cash -= fee;
            u.Team.Roster.Remove(p);
            u.Team.ExportCount++;
            u.Team.ExportMoney += price;
            World.Market.Add(new Listing { Player = p, Money = price, Cash = 0, DayCount = 7, Seller = u.Team });
            return Reply("cash", fee, "idx", p.Idx);
        }

        // Market filters of request 21 by key; filter k of a key keeps the listings that pass its k-th test, 0 keeps all.
        static readonly string[] FilterKeys = { "pos", "age", "day", "price" };
        static readonly Func<Listing, bool>[][] Filters =
        {
            new Func<Listing, bool>[] { l => l.Player.PosMain == 1, l => l.Player.PosMain >= 2 && l.Player.PosMain <= 4,
                l => l.Player.PosMain >= 5 && l.Player.PosMain <= 11, l => l.Player.PosMain == 12 },
            new Func<Listing, bool>[] { l => l.Player.Age < 23, l => l.Player.Age >= 23 && l.Player.Age <= 27,
                l => l.Player.Age >= 28 && l.Player.Age <= 31, l => l.Player.Age >= 32 },
            new Func<Listing, bool>[] { l => l.DayCount <= 1, l => l.DayCount <= 3, l => l.DayCount <= 7 },
            new Func<Listing, bool>[] { l => l.Money <= 1000, l => l.Money <= 3000, l => l.Money <= 6000, l => l.Money > 6000 }
        };

        static readonly Dictionary<int, Func<Listing, int>> SortKeys = new Dictionary<int, Func<Listing, int>>
        {
            { 1, l => l.Player.Total }, { 2, l => l.Player.Age }, { 3, l => l.DayCount }, { 4, l => l.Money }, { 5, l => l.Player.Grade }
        };

        Dictionary<string, object> TradeList(User u, Req q)
        {
            IEnumerable<Listing> l = World.Market.Where(x => Enumerable.Range(0, FilterKeys.Length).All(i =>
            {
                int k = q.Int(FilterKeys[i]);
                return k <= 0 || k > Filters[i].Length || Filters[i][k - 1](x);
            }));
            Func<Listing, int> key;
            if (!SortKeys.TryGetValue(q.Int("condition"), out key)) key = x => x.Player.Total;
            // order 1 (TradeMgr.bFilterOrder true) lists the larger values first, as the client's own TRADE_LIST sort does.
            l = q.Int("order") == 1 ? l.OrderByDescending(key).ThenBy(x => x.Idx) : l.OrderBy(key).ThenBy(x => x.Idx);
            int page = Math.Max(1, q.Int("page"));
            return Reply("tradelist", l.Skip((page - 1) * 10).Take(10).Select(x => (object)new Dictionary<string, object>
            {
                { "idx", x.Idx }, { "grade", x.Player.Grade }, { "pos_main", x.Player.PosMain }, { "name", x.Player.Name },
                { "age", x.Player.Age }, { "daycount", x.DayCount }, { "money", x.Money }, { "cash", x.Cash }, { "total", x.Player.Total }
            }).ToList());
        }

        Dictionary<string, object> TradeBuy(User u, Req q)
        {
            Listing l = World.Market.FirstOrDefault(x => x.Idx == q.Int("idx"));
            if (l == null) return Fail("This player has already been sold.");
            if (u.Money < l.Money) return Fail("Not enough money.");
            if (u.Cash < l.Cash) return Fail("Not enough cash.");
            u.Money -= l.Money;
            u.Cash -= l.Cash;
            if (l.Seller != null) l.Seller.Owner.Money += l.Money;
            World.Market.Remove(l);
            u.Team.ImportCount++;
            u.Team.ImportMoney += l.Money;
            World.AddNews(u, 3, "Transfer completed: " + l.Player.Name, l.Player.Name + " has signed for your club. Open this news to add him to your team.").Player = l.Player;
            return Reply("cash", l.Cash, "money", l.Money, "idx", l.Idx);
        }

        Dictionary<string, object> TradeCheck(User u, Req q)
        {
            Listing l = World.Market.FirstOrDefault(x => x.Idx == q.Int("playeridx"));
            if (l == null) return Reply("success", 0, "playerlist", new List<object>());
            return Reply("success", 1, "playerlist", Ps(new[] { l.Player }, l.Seller != null ? l.Seller.Name : ""));
        }

        int ScoutMinutesLeft(User u)
        {
            if (u.ScoutEnd == null) return 0;
            return Math.Max(0, (int)Math.Ceiling((u.ScoutEnd.Value - DateTime.Now).TotalMinutes));
        }

        Dictionary<string, object> ScoutInfo(User u, Req q)
        {
            return Reply("scout_level", u.ScoutLevel, "scout_exp", u.ScoutExp, "scoutdate", ScoutMinutesLeft(u), "bScout", u.ScoutEnd != null ? 1 : 0);
        }

        Dictionary<string, object> ScoutSend(User u, Req q)
        {
            int price = q.Int("money");
            if (u.ScoutEnd != null) return Fail("Your scouts are already out.");
            if (u.Money < price) return Fail("Not enough money.");
            u.Money -= price;
            u.ScoutLocation = q.Int("location");
            u.ScoutEnd = DateTime.Now.AddMinutes(Options.ScoutMinutes);
            return Reply("scoutdate", ScoutMinutesLeft(u), "bScout", 1, "money", price);
        }

        Dictionary<string, object> ScoutCollect(User u, Req q)
        {
            if (u.ScoutEnd == null || u.ScoutEnd.Value > DateTime.Now)
            {
                Dictionary<string, object> r = Reply("bScout", u.ScoutEnd != null ? 1 : 0, "scoutdate", ScoutMinutesLeft(u));
                r["error"] = 1;
                return r;
            }
            u.ScoutEnd = null;
            u.ScoutFind = World.NewPlayerFrom(u.ScoutLocation);
            if (++u.ScoutExp >= u.ScoutLevel * 10) { u.ScoutLevel++; u.ScoutExp = 0; }
            return Reply("playerlist", Ps(new[] { u.ScoutFind }, ""));
        }

        Dictionary<string, object> ScoutPay(User u, Req q)
        {
            int price = q.Int("cash");
            if (u.Cash < price) return Fail("Not enough cash.");
            u.Cash -= price;
            u.ScoutFind = World.NewPlayerFrom(q.Int("location"));
            return Reply("playerlist", Ps(new[] { u.ScoutFind }, ""), "cash", price);
        }

        Dictionary<string, object> ScoutSign(User u, Req q)
        {
            int price = q.Int("money");
            if (u.ScoutFind == null) return Fail("There is no scouted player to sign.");
            if (u.Money < price) return Fail("Not enough money.");
            u.Money -= price;
            Player p = u.ScoutFind;
            u.ScoutFind = null;
            p.Idx = World.NewPlayerIdx();
            p.Formation = 0;
            u.Team.Roster.Add(p);
            World.AddNews(u, 1, "Scouted player signed", p.Name + " has joined your club from the scouts.");
            return Reply("money", price, "playeridx", p.Idx);
        }

        Dictionary<string, object> ShopList(User u, Req q)
        {
            return Reply("shoplist", World.Shop.Select(s => (object)new Dictionary<string, object>
            {
                { "idx", s.Idx }, { "price", s.Price }, { "count_gold", s.Gold }, { "count_cash", s.CashCount },
                { "title", s.Title }, { "content", s.Content }, { "billcode", s.BillCode }, { "event", 0 }
            }).ToList());
        }

        // 81 cash pack (paid in the store), 82 gold pack (paid in cash), 83 stadium level (paid in the store).
        Dictionary<string, object> ShopBuy(User u, Req q)
        {
            int code = q.Int("code"), idx = q.Int("itemidx");
            ShopItem s = World.Shop.FirstOrDefault(x => x.Idx == idx && x.Idx / 1000 == code - 80);
            if (code == 82)
            {
                if (s == null) return Fail("No such item.");
                if (u.Cash < s.Price) return Fail("Not enough cash.");
                u.Cash -= s.Price;
            }
            int gold = s != null ? s.Gold : 0, cash = s != null ? s.CashCount : 0;
            u.Money += gold;
            u.Cash += cash;
            if (code == 81) return Reply("itemidx", idx, "count_gold", gold, "count_cash", cash);
            if (code == 82) return Reply("itemidx", idx, "price", s.Price, "count_gold", gold, "count_cash", cash);
            if (s != null) u.GroundLevel = idx - 3000;
            return Reply("ground_level", u.GroundLevel, "count_gold", gold, "count_cash", cash);
        }
    }
}
