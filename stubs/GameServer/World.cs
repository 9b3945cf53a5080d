// Stand-in for the game server: its in-memory state (accounts, teams and players, league groups with
// fixtures and results, news, market, shop) and the plain generators that fill it. Nothing persists.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GameServer
{
    public class Player
    {
        public static readonly string[] StatKeys =
        {
            "t1", "t2", "t3", "t4", "t5", "t6", "t7", "m1", "m2", "m3", "m4", "m5", "m6", "m7",
            "p1", "p2", "p3", "p4", "p5", "p6", "p7"
        };
        public static readonly string[] RecordKeys = (from s in new[] { "season", "total", "cham", "vs" }
                                                      from k in new[] { "match", "goal", "as", "mom", "point" }
                                                      select s + "_" + k).ToArray();

        public int Idx, Age, Retire, Contract, Formation, PosMain, PosSub, Grade, Height, Weight, Condition, Fitness;
        public string Name, Nation;
        public int Face, Hair, Eye, Nose, Mouth, Beard, FaceShape;
        public Dictionary<string, int> Stats = new Dictionary<string, int>();
        public Dictionary<string, int> Records = RecordKeys.ToDictionary(k => k, k => 0);

        public int Total { get { return Stats.Values.Sum() / 21; } }

        // The full player record P (63 fields); `team` is the club name shown with him.
        public Dictionary<string, object> ToJson(string team)
        {
            Dictionary<string, object> d = new Dictionary<string, object>
            {
                { "idx", Idx }, { "name", Name }, { "team", team }, { "age", Age }, { "retire", Retire },
                { "contract", Contract }, { "formation", Formation }, { "pos_main", PosMain }, { "pos_sub", PosSub },
                { "nation", Nation }, { "grade", Grade }, { "height", Height }, { "weight", Weight },
                { "condition", Condition }, { "fitness", Fitness }, { "face", Face }, { "hair", Hair }, { "eye", Eye },
                { "nose", Nose }, { "mouth", Mouth }, { "beard", Beard }, { "face_shape", FaceShape }
            };
            foreach (KeyValuePair<string, int> kv in Stats) d[kv.Key] = kv.Value;
            foreach (KeyValuePair<string, int> kv in Records) d[kv.Key] = kv.Value;
            return d;
        }
    }

    // A club: a user's (Idx = useridx, Owner set) or a generated one (Idx from 100001, Owner null).
    public class Team
    {
        public int Idx, Color, Formation = 1;
        public string Name = "";
        public User Owner;
        public DateTime RegDate;
        public List<Player> Roster = new List<Player>();
        public Group Group;
        public int Number;                                  // slot 1..20 in the group
        public int Win, Draw, Lose, GoalsFor, GoalsAgainst; // league season
        public int VsWin, VsDraw, VsLose;                   // PvP
        public int ImportCount, ImportMoney, ExportCount, ExportMoney;

        public int Matches { get { return Win + Draw + Lose; } }
        public int Points { get { return 3 * Win + Draw; } }
        public int WinRate { get { return Matches == 0 ? 0 : Win * 100 / Matches; } }
        public int Reputation { get { return Points * 5; } }
        public List<Player> Starters { get { return Roster.Where(p => p.Formation > 0).OrderBy(p => p.Formation).ToList(); } }

        public Player FindPlayer(int idx) { return Roster.FirstOrDefault(p => p.Idx == idx); }
    }

    public class News
    {
        public int Idx, Type, Count, Read;
        public string Title, Content;
        public int Amount;     // type 2: money, type 5: cash
        public Player Player;  // type 3: the player who joins on reading
        public bool Done;      // gift collected / signing confirmed
    }

    public class User
    {
        public string Id, Password, LoginTime;
        public int UserIdx;
        public string Name = "";
        public Team Team;
        public int Money = 10000, Cash = 100, GroundLevel, Tutorial;
        public string PushKey;                        // null until code 101
        public int ScoutLevel = 1, ScoutExp, ScoutLocation;
        public DateTime? ScoutEnd;                     // set while a scout job exists
        public Player ScoutFind;                       // found, not yet signed or dropped
        public List<News> News = new List<News>();
    }

    public class Fixture
    {
        public int GameIdx, Round, HGoal, AGoal;
        public Team Home, Away;
        public DateTime Kick;
        public bool Played;
        public List<int> HScorers = new List<int>(), HAssists = new List<int>(), AScorers = new List<int>(), AAssists = new List<int>();
        public string KickText { get { return Kick.ToString("MM/dd HH:mm", CultureInfo.InvariantCulture); } }
    }

    public class Group
    {
        public int League = 1, Number;
        public DateTime Created;
        public List<Team> Teams = new List<Team>();      // index = slot - 1
        public List<Fixture> Fixtures = new List<Fixture>();

        // League table: points, then goal difference, then goals, then slot.
        public List<Team> Table()
        {
            return Teams.OrderByDescending(t => t.Points).ThenByDescending(t => t.GoalsFor - t.GoalsAgainst)
                .ThenByDescending(t => t.GoalsFor).ThenBy(t => t.Number).ToList();
        }
    }

    public class Listing
    {
        public Player Player;
        public int Money, Cash, DayCount;
        public Team Seller;   // null for generated listings
        public int Idx { get { return Player.Idx; } }
    }

    public class ShopItem
    {
        public int Idx, Price, Gold, CashCount;
        public string Title, Content, BillCode;
    }

    public class World
    {
        // pos_main of the starter in formation slot 1..11, and of the seven bench players.
        public static readonly int[] SlotPos = { 1, 2, 3, 3, 4, 6, 7, 7, 8, 12, 12 };
        public static readonly int[] BenchPos = { 1, 3, 3, 7, 7, 10, 12 };
        static readonly string[] Family = { "Kim", "Lee", "Park", "Choi", "Jung", "Kang", "Cho", "Yoon", "Jang", "Lim" };
        static readonly string[] Given = { "Minjun", "Jisu", "Seojun", "Dohyun", "Jiho", "Hyunwoo", "Junseo", "Yejun", "Siwoo", "Eunwoo" };
        static readonly string[] Nations = { "kr", "br", "es", "de", "fr", "jp", "en" };
        static readonly string[] Cities = { "Seoul", "Busan", "Incheon", "Daegu", "Daejeon", "Gwangju", "Ulsan", "Suwon", "Jeonju", "Pohang" };
        static readonly string[] Suffixes = { "FC", "United", "City", "Athletic" };

        public Options Options;
        public Random Rng = new Random();
        public List<User> Users = new List<User>();                          // Users[useridx - 1]
        public Dictionary<int, Team> Teams = new Dictionary<int, Team>();    // users' and generated teams by idx
        public List<Group> Groups = new List<Group>();
        public Dictionary<int, Fixture> Games = new Dictionary<int, Fixture>();
        public List<Listing> Market = new List<Listing>();
        public List<ShopItem> Shop = new List<ShopItem>();
        int nextPlayer = 1, nextTeam = 100001, nextGame = 1, nextNews = 1;

        public World(Options o)
        {
            Options = o;
            for (int i = 0; i < 40; i++)
                Market.Add(new Listing { Player = NewPlayer(Rng.Next(1, 13), 0), Money = Rng.Next(300, 9001), Cash = Rng.Next(0, 6), DayCount = Rng.Next(1, 8) });
            int[] won = { 1100, 3300, 5500, 11000, 33000, 55000 }, amount = { 10, 30, 50, 100, 300, 500 };
            for (int i = 0; i < 6; i++)
            {
                Shop.Add(new ShopItem { Idx = 1001 + i, Price = won[i], CashCount = amount[i], Title = amount[i] + " Cash", Content = "Buy " + amount[i] + " cash.", BillCode = "cash_" + amount[i] });
                Shop.Add(new ShopItem { Idx = 2001 + i, Price = amount[i], Gold = amount[i] * 100, Title = amount[i] * 100 + " Gold", Content = "Trade " + amount[i] + " cash for " + amount[i] * 100 + " gold.", BillCode = "gold_" + amount[i] * 100 });
            }
            for (int lv = 1; lv <= 6; lv++)
                Shop.Add(new ShopItem { Idx = 3000 + lv, Price = 3300 * lv, Title = "Stadium Lv." + lv, Content = "Upgrade the stadium to level " + lv + ".", BillCode = "stadium_" + lv });
        }

        public User FindUser(string id) { return Users.FirstOrDefault(u => u.Id == id); }
        public User UserByIdx(int idx) { return idx >= 1 && idx <= Users.Count ? Users[idx - 1] : null; }
        public Team FindTeam(int idx) { Team t; return Teams.TryGetValue(idx, out t) ? t : null; }
        public static string Now() { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }

        public int NewPlayerIdx() { return nextPlayer++; }

        public Player NewPlayer(int posMain, int formation)
        {
            Player p = new Player
            {
                Idx = NewPlayerIdx(), Name = Family[Rng.Next(Family.Length)] + " " + Given[Rng.Next(Given.Length)],
                Nation = Nations[Rng.Next(Nations.Length)], Age = Rng.Next(18, 35), Contract = Rng.Next(1, 5),
                Formation = formation, PosMain = posMain, PosSub = posMain, Grade = Rng.Next(1, 6),
                Height = Rng.Next(168, 196), Weight = Rng.Next(62, 91), Condition = Rng.Next(70, 101), Fitness = Rng.Next(70, 101),
                Face = Rng.Next(1, 5), Hair = Rng.Next(1, 5), Eye = Rng.Next(1, 5), Nose = Rng.Next(1, 5),
                Mouth = Rng.Next(1, 5), Beard = Rng.Next(1, 5), FaceShape = Rng.Next(1, 5)
            };
            foreach (string k in Player.StatKeys) p.Stats[k] = Rng.Next(30, 91);
            p.Stats["p7"] = posMain == 1 ? Rng.Next(75, 91) : Rng.Next(30, 51);
            return p;
        }

        // A found player: his position comes from the region (1 GK, 2 DF, 3 MF, 4 FW) seven times in ten.
        public Player NewPlayerFrom(int region)
        {
            int pos = Rng.Next(1, 13);
            if (Rng.Next(10) < 7)
            {
                if (region == 1) pos = 1;
                else if (region == 2) pos = Rng.Next(2, 5);
                else if (region == 3) pos = Rng.Next(5, 12);
                else if (region == 4) pos = 12;
            }
            return NewPlayer(pos, 0);
        }

        List<Player> NewRoster()
        {
            List<Player> r = new List<Player>();
            for (int s = 1; s <= 11; s++) r.Add(NewPlayer(SlotPos[s - 1], s));
            foreach (int pos in BenchPos) r.Add(NewPlayer(pos, 0));
            return r;
        }

        public News AddNews(User u, int type, string title, string content)
        {
            News n = new News { Idx = nextNews++, Type = type, Title = title, Content = content };
            u.News.Add(n);
            return n;
        }

        public void AddMatchNews(User u, Fixture f)
        {
            AddNews(u, 4, "Round " + f.Round + ": " + Label(f.Home) + " vs " + Label(f.Away),
                "Your league match of round " + f.Round + " kicks off at " + f.KickText + ". Open it to play.").Count = f.GameIdx;
        }

        static string Label(Team t) { return t.Name == "" ? "Your team" : t.Name; }

        // Code 2: the account, its team and roster, its league group and its first news.
        public User Register(string id, string pw)
        {
            User u = new User { Id = id, Password = pw, UserIdx = Users.Count + 1, LoginTime = Now() };
            u.Team = new Team { Idx = u.UserIdx, Owner = u, RegDate = DateTime.Now, Roster = NewRoster() };
            Users.Add(u);
            Teams[u.Team.Idx] = u.Team;
            NewGroup(u.Team);

            AddNews(u, 1, "Welcome, manager", "Welcome to the league. Set up your team, sign players and win the title!");
            AddNews(u, 2, "A gift from the club", "The board sends you 500 M to start with.").Amount = 500;
            AddNews(u, 5, "A gift of cash", "Here are 10 cash to spend in the shop.").Amount = 10;
            Player p = NewPlayer(Rng.Next(1, 13), 0);
            News sign = AddNews(u, 3, "New signing: " + p.Name, p.Name + " (age " + p.Age + ") is ready to join your team.");
            sign.Player = p;
            foreach (Fixture f in UserFixtures(u).Take(2)) AddMatchNews(u, f);
            return u;
        }

        void NewGroup(Team user)
        {
            Group g = new Group { Number = Groups.Count + 1, Created = DateTime.Now };
            Groups.Add(g);
            int mySlot = Rng.Next(1, 21);
            for (int s = 1; s <= 20; s++)
            {
                Team t = user;
                if (s != mySlot)
                {
                    int n = nextTeam - 100001;
                    t = new Team { Idx = nextTeam++, Name = Cities[n % Cities.Length] + " " + Suffixes[n / Cities.Length % Suffixes.Length], Color = Rng.Next(1, 9), RegDate = g.Created, Roster = NewRoster() };
                    Teams[t.Idx] = t;
                }
                t.Group = g;
                t.Number = s;
                g.Teams.Add(t);
            }
            // Double round robin by the circle method: rounds 1..19, then 20..38 with home and away swapped.
            List<Team> ring = new List<Team>(g.Teams);
            for (int r = 0; r < 19; r++)
            {
                for (int i = 0; i < 10; i++)
                {
                    Team a = ring[i], b = ring[19 - i];
                    if ((r + i) % 2 == 1) { Team x = a; a = b; b = x; }
                    AddFixture(g, r + 1, a, b);
                    AddFixture(g, r + 20, b, a);
                }
                ring.Insert(1, ring[19]);
                ring.RemoveAt(20);
            }
            g.Fixtures.Sort((x, y) => x.Round != y.Round ? x.Round - y.Round : x.GameIdx - y.GameIdx);
        }

        void AddFixture(Group g, int round, Team home, Team away)
        {
            Fixture f = new Fixture { GameIdx = nextGame++, Round = round, Home = home, Away = away, Kick = g.Created.Date.AddDays(round).AddHours(20) };
            g.Fixtures.Add(f);
            Games[f.GameIdx] = f;
        }

        public IEnumerable<Fixture> UserFixtures(User u)
        {
            return u.Team.Group.Fixtures.Where(f => f.Home == u.Team || f.Away == u.Team);
        }

        // Codes 71 and 73: the posted result, the teams' season records and the players' goals/assists.
        public void StoreResult(Fixture f, int hgoal, int agoal, List<int> hs, List<int> ha, List<int> ags, List<int> aa)
        {
            f.Played = true;
            f.HGoal = hgoal; f.AGoal = agoal;
            f.HScorers = hs; f.HAssists = ha; f.AScorers = ags; f.AAssists = aa;
            Tally(f.Home, hgoal, agoal, hs, ha);
            Tally(f.Away, agoal, hgoal, ags, aa);
        }

        static void Tally(Team t, int own, int other, List<int> scorers, List<int> assists)
        {
            t.GoalsFor += own; t.GoalsAgainst += other;
            if (own > other) t.Win++; else if (own == other) t.Draw++; else t.Lose++;
            foreach (Player p in t.Starters) p.Records["season_match"]++;
            foreach (int idx in scorers) { Player p = t.FindPlayer(idx); if (p != null) p.Records["season_goal"]++; }
            foreach (int idx in assists) { Player p = t.FindPlayer(idx); if (p != null) p.Records["season_as"]++; }
        }

        // PvP order: wins, then fewer losses, then idx. Rank among the named users' teams and the
        // generated teams that have played PvP (as a user's opponent).
        public List<Team> VsTable()
        {
            return Teams.Values.Where(t => t.Owner != null ? t.Name != "" : t.VsWin + t.VsDraw + t.VsLose > 0).OrderByDescending(t => t.VsWin)
                .ThenBy(t => t.VsLose).ThenBy(t => t.Idx).ToList();
        }

        public int VsRank(Team t)
        {
            return 1 + VsTable().Count(o => o != t && (o.VsWin > t.VsWin || o.VsWin == t.VsWin && (o.VsLose < t.VsLose || o.VsLose == t.VsLose && o.Idx < t.Idx)));
        }
    }
}
