// Stand-in for the game server: the HTTP side. Takes the client's POST (form field jparmE = AES and
// Base64 of a JSON object), answers with the encrypted JSON reply, always HTTP 200, one request at a
// time under the World lock. The request codes are handled in the Codes*.cs files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace GameServer
{
    // One decoded request: missing ints read as 0, missing strings as "".
    public class Req
    {
        readonly IDictionary d;
        public Req(IDictionary d) { this.d = d; }

        public bool Has(string k) { return d.Contains(k) && d[k] != null; }
        public string Str(string k) { return Has(k) ? d[k].ToString() : ""; }

        public int Int(string k)
        {
            if (!Has(k)) return 0;
            object v = d[k];
            int n;
            if (v is string) return int.TryParse(((string)v).Trim(), out n) ? n : 0;
            try { return Convert.ToInt32(v); } catch (Exception) { return 0; }
        }

        // prefix1, prefix2, ... while present (the scorer fields of 71/73/122).
        public List<int> Ints(string prefix)
        {
            List<int> r = new List<int>();
            for (int i = 1; Has(prefix + i); i++) r.Add(Int(prefix + i));
            return r;
        }
    }

    public partial class Server
    {
        public Options Options;
        public World World;
        HttpListener listener;
        readonly Dictionary<int, Handler> handlers;

        public Server(Options o)
        {
            Options = o;
            World = new World(o);
            handlers = Handlers();
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            Task.Run(Loop);
        }

        public void Stop()
        {
            HttpListener l = listener;
            listener = null;
            if (l != null) l.Close();
        }

        async Task Loop()
        {
            HttpListener l = listener;
            while (l != null && l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await l.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            try
            {
                string body;
                using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                byte[] bytes = Encoding.UTF8.GetBytes(JWAES256Cipher.AES_encrypt(MiniJSON.Json.Serialize(Answer(body))));
                ctx.Response.StatusCode = 200;
                ctx.Response.ContentType = "text/plain; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("game server: " + e.Message);
                try { ctx.Response.Abort(); } catch (Exception) { }
            }
        }

        // Form body -> request object -> reply object. A body that cannot be read gets error 1000.
        Dictionary<string, object> Answer(string body)
        {
            IDictionary json = null;
            foreach (string pair in body.Split('&'))
            {
                if (!pair.StartsWith("jparmE=")) continue;
                try { json = MiniJSON.Json.Deserialize(JWAES256Cipher.AES_decrypt(WebUtility.UrlDecode(pair.Substring(7)))) as IDictionary; }
                catch (Exception) { json = null; }
            }
            if (json == null) return Reply("code", 0, "error", 1000);
            Req q = new Req(json);
            int code = q.Int("code");
            Dictionary<string, object> r;
            lock (World)
            {
                try { r = Handle(code, q); }
                catch (Exception e)
                {
                    Console.Error.WriteLine("game server: code " + code + ": " + e);
                    r = Reply("error", 1000);
                }
            }
            r["code"] = code;
            return r;
        }

        // {error: 0} plus the given key/value pairs (Answer adds the code).
        static Dictionary<string, object> Reply(params object[] kv)
        {
            Dictionary<string, object> r = new Dictionary<string, object> { { "error", 0 } };
            for (int i = 0; i + 1 < kv.Length; i += 2) r[(string)kv[i]] = kv[i + 1];
            return r;
        }

        // A handled error: error 1 and msg, plus the given pairs.
        static Dictionary<string, object> Fail(string msg, params object[] kv)
        {
            Dictionary<string, object> r = Reply(kv);
            r["error"] = 1;
            r["msg"] = msg;
            return r;
        }

        static List<object> Ps(IEnumerable<Player> players, string team)
        {
            List<object> l = new List<object>();
            foreach (Player p in players) l.Add(p.ToJson(team));
            return l;
        }

        delegate Dictionary<string, object> Handler(User u, Req q);

        // Request code -> handler. Codes 1, 2 and 100 come before login; the others need the user of
        // the request's useridx. Codes not listed (8 and any unknown) answer {code, error: 0}.
        Dictionary<int, Handler> Handlers()
        {
            return new Dictionary<int, Handler>
            {
                { 100, (u, q) => Reply("autoupdate", Options.AutoUpdate, "newversion", Options.NewVersion, "updateurl", Options.UpdateUrl) },
                { 1, Login }, { 2, Register }, { 3, NameTeam }, { 4, Profile },
                { 5, (u, q) => Reply("playerlist", Ps(u.Team.Roster, u.Team.Name)) },
                { 6, (u, q) => Reply("m_scout", 100, "c_scout", 10, "c_custom", 10, "c_market", 5) },
                { 7, TeamHistory }, { 9, TeamPlayers }, { 10, NewsList },
                { 11, NewsRead }, { 12, NewsRead }, { 13, NewsRead }, { 14, NewsRead }, { 15, NewsRead },
                { 20, TradeSell }, { 21, TradeList }, { 23, TradeBuy }, { 24, TradeCheck },
                { 30, ScoutInfo }, { 31, ScoutSend }, { 32, ScoutCollect }, { 33, ScoutPay },
                { 34, (u, q) => { u.ScoutFind = null; return Reply(); } }, { 35, ScoutSign },
                { 40, Schedule }, { 41, Standings }, { 50, Custom }, { 51, Contract }, { 52, Release },
                { 60, SaveFormation }, { 70, OtherMatch }, { 71, PostResult }, { 72, MyMatch },
                { 73, PostResult }, { 74, MatchResult },
                { 80, ShopList }, { 81, ShopBuy }, { 82, ShopBuy }, { 83, ShopBuy }, { 90, Ranking },
                { 101, (u, q) => { u.PushKey = q.Str("pushkey"); return Reply(); } },
                { 110, (u, q) => { u.Tutorial = 1; return Reply(); } },
                { 111, SeasonTime }, { 120, VsRanking }, { 121, VsSearch }, { 122, VsResult }
            };
        }

        Dictionary<string, object> Handle(int code, Req q)
        {
            Handler h;
            if (!handlers.TryGetValue(code, out h)) return Reply();
            User u = World.UserByIdx(q.Int("useridx"));
            if (u == null && code != 1 && code != 2 && code != 100) return Reply("error", 1000);
            return h(u, q);
        }
    }
}
