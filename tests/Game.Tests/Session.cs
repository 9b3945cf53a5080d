// Test helper: one start of the game as a new user has it (fresh statics, fresh scene), driven by
// the Player's own commands, with what they print captured; the server stand-in runs in this
// process on a free loopback port, with http_proxy pointing at it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using GameServer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Session
{
    public static readonly Server Server;
    readonly Shell shell = new Shell();
    public string Started;

    /// <summary>Before any session: the server, and the proxy setting its first request reads.</summary>
    static Session()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        Server = new Server(new Options());
        Server.Start(port);
    }

    /// <summary>The server's record of that account.</summary>
    public static User Account(string id)
    {
        lock (Server.World) return Server.World.FindUser(id);
    }

    /// <summary>keepPrefs: a later start on the same phone, else a new install.</summary>
    public Session(bool keepPrefs = false)
    {
        if (!keepPrefs) PlayerPrefs.Clear();
        // A new process: the game's singletons, flags and timers start over.
        foreach (Type t in typeof(AppDelegate).Assembly.GetTypes())
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly && (f.FieldType == typeof(bool) || f.FieldType == typeof(float) || (f.FieldType.IsClass && f.FieldType.Assembly == t.Assembly)))
                    f.SetValue(null, f.FieldType.IsClass ? null : Activator.CreateInstance(f.FieldType));
        UnityEngine.Debug.exceptions.Clear();
        Started = Capture(shell.Start);
    }

    /// <summary>Language English on a first run, then to the login panel.</summary>
    public string English()
    {
        return Do("tap TouchTouch", "pick LanguageSelect English", "tap LanguageClick");
    }

    public string Join(string id, string pw, string pwCheck = null)
    {
        return Do("tap LoginJoinClick", "type lbId " + id, "type lbPw " + pw, "type lbPwCheck " + (pwCheck ?? pw), "tap LoginCreateClick");
    }

    public string Name(string name, string team, bool colour = true)
    {
        if (colour) Do("tap TeamColorClick", "tap TeamColorSelect#2");
        return Do("type lb_name " + name, "type lb_team " + team, "tap LoginRegisterName");
    }

    /// <summary>A new user through the screens: English, an account, a team; ends on the main screen.</summary>
    public static Session NewUser(string id)
    {
        Session s = new Session();
        s.English();
        s.Join(id, "secret");
        s.Name("M" + id, "T" + id);
        return s;
    }

    /// <summary>A user who has finished the tutorial, logged in again.</summary>
    public static Session Veteran(string id)
    {
        NewUser(id);
        lock (Server.World) Account(id).Tutorial = 1;
        return LogIn(id);
    }

    /// <summary>A later start that logs that user in again.</summary>
    public static Session LogIn(string id)
    {
        Session s = new Session();
        s.English();
        s.Do("type lbId " + id, "type lbPw secret", "tap LoginClick");
        return s;
    }

    public string Do(params string[] commands)
    {
        return Capture(() => { foreach (string c in commands) shell.Run(c); });
    }

    static string Capture(Action a)
    {
        TextWriter was = Console.Out;
        StringWriter sw = new StringWriter();
        Console.SetOut(sw);
        try { a(); } finally { Console.SetOut(was); }
        return sw.ToString();
    }
}
