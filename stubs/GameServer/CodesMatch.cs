// Stand-in for the game server: league (40, 41), match (70-74), ranking (90) and PvP (120-122) codes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class Server
    {
        Dictionary<string, object> Schedule(User u, Req q)
        {
            List<Fixture> mine = World.UserFixtures(u).ToList();
            Dictionary<string, object> r = Reply(
                "matchlist", mine.Select(f => (object)new Dictionary<string, object>
                {
                    { "round", f.Round }, { "kick", f.KickText }, { "home", f.Home.Number }, { "away", f.Away.Number },
                    { "hname", f.Home.Name }, { "aname", f.Away.Name }
                }).ToList(),
                "resultlist", mine.Where(f => f.Played).Select(f => (object)new Dictionary<string, object>
                {
                    { "round", f.Round }, { "hgoal", f.HGoal }, { "agoal", f.AGoal }
                }).ToList());
            Leaders(r, u.Team.Group); // the client may read this 40 reply with its 41 callback
            return r;
        }

        Dictionary<string, object> Standings(User u, Req q)
        {
            Group g = u.Team.Group;
            List<Team> table = g.Table();
            Dictionary<string, object> r = Reply("league", g.League, "group", g.Number, "number", u.Team.Number,
                "teamlist", table.Select((t, i) => (object)new Dictionary<string, object>
                {
                    { "rank", i + 1 }, { "team", t.Name }, { "season_match", t.Matches }, { "season_win", t.Win },
                    { "season_draw", t.Draw }, { "season_lose", t.Lose }, { "season_point", t.Points },
                    { "season_goal", t.GoalsFor }, { "season_goallose", t.GoalsAgainst }
                }).ToList());
            Leaders(r, g);
            return r;
        }

        // The group's top scorer and top assister (goal_* / as_*), empty strings and 0 when none.
        static void Leaders(Dictionary<string, object> r, Group g)
        {
            foreach (string k in new[] { "goal", "as" })
            {
                var best = g.Teams.SelectMany(t => t.Roster.Select(p => new { t, p }))
                    .OrderByDescending(x => x.p.Records["season_" + k]).FirstOrDefault();
                bool any = best != null && best.p.Records["season_" + k] > 0;
                r[k + "_team"] = any ? best.t.Name : "";
                r[k + "_name"] = any ? best.p.Name : "";
                r[k + "_count"] = any ? best.p.Records["season_" + k] : 0;
            }
        }

        // The plainest match rule: each side scores 0-2 at random plus the difference of the two
        // elevens' average rating (stat total / 21, scaled by condition) in tens, kept within 0..7.
        static double Strength(Team t)
        {
            List<Player> xi = t.Starters;
            return xi.Count == 0 ? 0 : xi.Average(p => p.Total * p.Condition / 100.0);
        }

        int Goals(double own, double other)
        {
            return Math.Clamp(World.Rng.Next(0, 3) + (int)Math.Round((own - other) / 10), 0, 7);
        }

        // 70: the user's next unplayed fixture, for the client to compute (GameResultMakeClick).
        Dictionary<string, object> OtherMatch(User u, Req q)
        {
            Group g = u.Team.Group;
            Fixture f = World.UserFixtures(u).FirstOrDefault(x => !x.Played);
            if (f == null) return Fail("There is no match left to play.");
            return Reply("gameidx", f.GameIdx, "league", g.League, "group", g.Number, "round", f.Round,
                "homeidx", f.Home.Idx, "awayidx", f.Away.Idx,
                "homelist", Ps(f.Home.Starters, f.Home.Name), "awaylist", Ps(f.Away.Starters, f.Away.Name));
        }

        Dictionary<string, object> MyMatch(User u, Req q)
        {
            Fixture f;
            if (!World.Games.TryGetValue(q.Int("gameidx"), out f)) return Reply("error", 1000);
            if (f.Played) return Reply("result", 1, "gameidx", f.GameIdx);
            double hs = Strength(f.Home), aws = Strength(f.Away);
            Group g = f.Home.Group;
            return Reply("result", 0, "gameidx", f.GameIdx, "league", g.League, "group", g.Number, "round", f.Round,
                "home", f.Home.Number, "away", f.Away.Number, "homeidx", f.Home.Idx, "awayidx", f.Away.Idx,
                "hgoal", Goals(hs, aws), "agoal", Goals(aws, hs),
                "homelist", Ps(f.Home.Starters, f.Home.Name), "awaylist", Ps(f.Away.Starters, f.Away.Name));
        }

        // 71 (the match 70 handed out, computed on the client) and 73 (the match from the news): store the posted result once.
        // Then each user whose fixture it was gets match news for his next round not yet announced.
        Dictionary<string, object> PostResult(User u, Req q)
        {
            Fixture f;
            if (!World.Games.TryGetValue(q.Int("gameidx"), out f)) return Reply("error", 1000);
            if (!f.Played)
                World.StoreResult(f, q.Int("hgoal"), q.Int("agoal"), q.Ints("hgoalidx"), q.Ints("hasidx"), q.Ints("agoalidx"), q.Ints("aasidx"));
            foreach (User owner in new[] { f.Home.Owner, f.Away.Owner }.Where(o => o != null))
            {
                Fixture next = World.UserFixtures(owner).FirstOrDefault(x => !x.Played);
                if (next != null && !owner.News.Any(n => n.Type == 4 && n.Count == next.GameIdx)) World.AddMatchNews(owner, next);
            }
            return q.Int("code") != 73 ? Reply() : Reply("gameidx", f.GameIdx);
        }

        Dictionary<string, object> MatchResult(User u, Req q)
        {
            Fixture f;
            if (!World.Games.TryGetValue(q.Int("gameidx"), out f)) return Reply("error", 1000);
            Team h = f.Home, a = f.Away;
            Group g = h.Group;
            List<Team> table = g.Table();
            Dictionary<string, object> r = Reply("league", g.League, "group", g.Number, "round", f.Round,
                "home", h.Number, "away", a.Number, "homeidx", h.Idx, "awayidx", a.Idx, "homename", h.Name, "awayname", a.Name,
                "hformation", h.Formation, "aformation", a.Formation, "homecolor", h.Color, "awaycolor", a.Color,
                "homelist", Ps(h.Roster, h.Name), "awaylist", Ps(a.Roster, a.Name),
                "vs_rank_user1", h.Idx, "vs_rank1", table.IndexOf(h) + 1, "vs_rank2", table.IndexOf(a) + 1,
                "season_win1", h.Win, "season_draw1", h.Draw, "season_lose1", h.Lose,
                "season_win2", a.Win, "season_draw2", a.Draw, "season_lose2", a.Lose);
            for (int i = 1; i <= 7; i++)
            {
                r["goal" + i] = i <= f.HScorers.Count ? f.HScorers[i - 1] : 0;
                r["as" + i] = i <= f.HAssists.Count ? f.HAssists[i - 1] : 0;
                r["agoal" + i] = i <= f.AScorers.Count ? f.AScorers[i - 1] : 0;
                r["aas" + i] = i <= f.AAssists.Count ? f.AAssists[i - 1] : 0;
            }
            return r;
        }

        // Every named user's team and every generated team, by win rate, then reputation.
        Dictionary<string, object> Ranking(User u, Req q)
        {
            List<Team> teams = World.Teams.Values.Where(t => t.Name != "").OrderByDescending(t => t.WinRate)
                .ThenByDescending(t => t.Reputation).ThenBy(t => t.Idx).ToList();
            return Reply("ranklist", teams.Select((t, i) => (object)new Dictionary<string, object>
            {
                { "rank", i + 1 }, { "team", t.Name }, { "league", t.Group.League }, { "winRate", t.WinRate },
                { "win", t.Win }, { "reputation", t.Reputation }, { "teamidx", t.Idx }
            }).ToList());
        }

        Dictionary<string, object> VsRanking(User u, Req q)
        {
            Team me = u.Team;
            return Reply("ranklist", World.VsTable().Select((t, i) => (object)new Dictionary<string, object>
            {
                { "rank", i + 1 }, { "team", t.Name }, { "league", t.Group.League }, { "vs_win", t.VsWin },
                { "vs_draw", t.VsDraw }, { "vs_lose", t.VsLose }, { "teamidx", t.Idx }
            }).ToList(), "vs", me.VsWin + me.VsDraw + me.VsLose, "vs_win", me.VsWin, "vs_draw", me.VsDraw, "vs_lose", me.VsLose);
        }

        // An opponent: another named user at random, else a generated team at random.
        Dictionary<string, object> VsSearch(User u, Req q)
        {
            List<Team> pool = World.Users.Where(o => o != u && o.Team.Name != "").Select(o => o.Team).ToList();
            if (pool.Count == 0) pool = World.Teams.Values.Where(t => t.Owner == null).ToList();
            if (pool.Count == 0) return Fail("no opponent");
            Team o = pool[World.Rng.Next(pool.Count)];
            return Reply("vs_win", o.VsWin, "vs_draw", o.VsDraw, "vs_lose", o.VsLose, "vs_useridx", o.Idx, "vs_team", o.Name,
                "vs_formation", o.Formation, "vs_teamcolor", o.Color,
                "homelist", Ps(u.Team.Starters, u.Team.Name), "awaylist", Ps(o.Starters, o.Name));
        }

        Dictionary<string, object> VsResult(User u, Req q)
        {
            Team h = World.FindTeam(q.Int("homeidx")), a = World.FindTeam(q.Int("awayidx"));
            if (h == null || a == null) return Reply("error", 1000);
            int hg = q.Int("hgoal"), ag = q.Int("agoal");
            if (hg > ag) { h.VsWin++; a.VsLose++; }
            else if (hg == ag) { h.VsDraw++; a.VsDraw++; }
            else { h.VsLose++; a.VsWin++; }
            return Reply("vs_rank_user1", h.Idx, "vs_rank1", World.VsRank(h), "vs_rank2", World.VsRank(a), "hgoal", hg, "agoal", ag);
        }
    }
}
