// Stand-in for the game server: account, profile, team and news codes (1-15, 50-52, 60, 111).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class Server
    {
        Dictionary<string, object> Login(User none, Req q)
        {
            User u = World.FindUser(q.Str("id"));
            if (u == null) return Reply("loginstate", 0);
            if (u.Password != q.Str("pw")) return Reply("loginstate", 2);
            u.LoginTime = World.Now();
            return Reply("loginstate", 1, "logintime", u.LoginTime, "useridx", u.UserIdx,
                "name", u.Name != "" ? 1 : 0, "team", u.Team.Name != "" ? 1 : 0);
        }

        Dictionary<string, object> Register(User none, Req q)
        {
            string id = q.Str("id"), pw = q.Str("pw");
            if (World.FindUser(id) != null) return Reply("exist", 1);
            User u = World.Register(id, pw);
            return Reply("exist", 0, "logintime", u.LoginTime, "useridx", u.UserIdx, "id", id, "pw", pw);
        }

        Dictionary<string, object> NameTeam(User u, Req q)
        {
            string name = q.Str("name");
            if (World.Users.Any(o => o != u && o.Name == name)) return Reply("exist", 1);
            u.Name = name;
            u.Team.Name = q.Str("team");
            u.Team.Color = q.Int("teamcolor");
            return Reply("exist", 0);
        }

        Dictionary<string, object> Profile(User u, Req q)
        {
            return Reply("name", u.Name, "team", u.Team.Name, "money", u.Money, "cash", u.Cash, "ground_level", u.GroundLevel,
                "formation", u.Team.Formation, "pushkey", u.PushKey != null ? 1 : 0, "tutorial", u.Tutorial);
        }

        Dictionary<string, object> TeamHistory(User u, Req q)
        {
            Team t = World.FindTeam(q.Int("teamidx"));
            if (t == null) return Reply("error", 1000);
            List<Fixture> played = t.Group.Fixtures.Where(f => f.Played && (f.Home == t || f.Away == t)).ToList();
            return Reply("teamidx", t.Idx, "team", t.Name, "regdate", t.RegDate.ToString("yyyy-MM-dd"),
                "reputation", t.Reputation, "playcount", Math.Min(21, (DateTime.Now - t.RegDate).Days),
                "matchgoal", played.Select(f => f.Home == t ? f.HGoal : f.AGoal).DefaultIfEmpty(0).Max(),
                "matchlose", played.Select(f => f.Home == t ? f.AGoal : f.HGoal).DefaultIfEmpty(0).Max(),
                "importcount", t.ImportCount, "exportcount", t.ExportCount, "importmoney", t.ImportMoney, "exportmoney", t.ExportMoney,
                "leaguemvp", t.Roster.Select(p => p.Records["season_goal"]).DefaultIfEmpty(0).Max(),
                "leaguegoal", t.GoalsFor, "leaguewin", t.Win,
                "scout_level", t.Owner != null ? t.Owner.ScoutLevel : 1, "ground_level", t.Owner != null ? t.Owner.GroundLevel : 0,
                "league", t.Group.League);
        }

        Dictionary<string, object> TeamPlayers(User u, Req q)
        {
            Team t = World.FindTeam(q.Int("teamidx"));
            if (t == null) return Reply("error", 1000);
            return Reply("playerlist", Ps(t.Roster, t.Name));
        }

        Dictionary<string, object> NewsList(User u, Req q)
        {
            return Reply("newslist", u.News.Select(n => (object)new Dictionary<string, object>
            {
                { "idx", n.Idx }, { "title", n.Title }, { "content", n.Content }, { "type", n.Type }, { "count", n.Count }, { "read", n.Read }
            }).ToList());
        }

        // 11 notice, 12 money gift, 13 signing, 14 match, 15 cash gift: mark read and answer per type.
        Dictionary<string, object> NewsRead(User u, Req q)
        {
            int code = q.Int("code");
            News n = u.News.FirstOrDefault(x => x.Idx == q.Int("newsidx"));
            if (n == null) return Reply("error", 1000);
            n.Read = 1;
            Dictionary<string, object> r = Reply("newsidx", n.Idx);
            if (code == 12 || code == 15)
            {
                int amount = n.Done || n.Type != (code == 12 ? 2 : 5) ? 0 : n.Amount;
                n.Done = true;
                if (code == 12) u.Money += amount; else u.Cash += amount;
                r[code == 12 ? "money" : "cash"] = amount;
            }
            else if (code == 13)
            {
                bool ok = n.Player != null && !n.Done;
                if (ok)
                {
                    n.Done = true;
                    n.Player.Formation = 0;
                    u.Team.Roster.Add(n.Player);
                }
                r["success"] = ok ? 1 : 0;
                r["playerlist"] = ok ? Ps(new[] { n.Player }, u.Team.Name) : new List<object>();
            }
            else if (code == 14)
            {
                Fixture f;
                r["result"] = World.Games.TryGetValue(n.Count, out f) && f.Played ? 1 : 0;
                r["gameidx"] = n.Count;
            }
            return r;
        }

        Dictionary<string, object> Custom(User u, Req q)
        {
            int price = q.Int("price");
            Player p = u.Team.FindPlayer(q.Int("playeridx"));
            if (p == null) return Fail("No such player in your team.");
            if (u.Cash < price) return Fail("Not enough cash.");
            u.Cash -= price;
            p.Name = q.Str("name");
            p.Face = q.Int("face"); p.Hair = q.Int("hair"); p.Eye = q.Int("eye"); p.Nose = q.Int("nose");
            p.Mouth = q.Int("mouth"); p.Beard = q.Int("beard"); p.FaceShape = q.Int("face_shape");
            return Reply("price", price, "playeridx", p.Idx, "name", p.Name, "face", p.Face, "hair", p.Hair, "eye", p.Eye,
                "nose", p.Nose, "mouth", p.Mouth, "beard", p.Beard, "face_shape", p.FaceShape);
        }

        Dictionary<string, object> Contract(User u, Req q)
        {
            int price = q.Int("price"), years = q.Int("contract");
            Player p = u.Team.FindPlayer(q.Int("playeridx"));
            if (p == null) return Fail("No such player in your team.");
            if (u.Money < price) return Fail("Not enough money.");
            u.Money -= price;
            p.Contract += years;
            return Reply("price", price, "playeridx", p.Idx, "contract", years);
        }

        Dictionary<string, object> Release(User u, Req q)
        {
            Player p = u.Team.FindPlayer(q.Int("playeridx"));
            if (p == null) return Fail("No such player in your team.");
            u.Team.Roster.Remove(p);
            World.AddNews(u, 1, "Player released", p.Name + " has left the club.");
            return Reply("playeridx", p.Idx);
        }

        Dictionary<string, object> SaveFormation(User u, Req q)
        {
            u.Team.Formation = q.Int("formation");
            foreach (Player p in u.Team.Roster) p.Formation = 0;
            for (int k = 1; k <= 11; k++)
            {
                Player p = q.Has("playeridx" + k) ? u.Team.FindPlayer(q.Int("playeridx" + k)) : null;
                if (p != null) p.Formation = k;
            }
            return Reply();
        }

        // Time left until the kick-off of the last round of the user's season.
        Dictionary<string, object> SeasonTime(User u, Req q)
        {
            TimeSpan left = u.Team.Group.Fixtures.Max(f => f.Kick) - DateTime.Now;
            if (left < TimeSpan.Zero) left = TimeSpan.Zero;
            return Reply("d", left.Days, "h", left.Hours, "m", left.Minutes);
        }
    }
}
