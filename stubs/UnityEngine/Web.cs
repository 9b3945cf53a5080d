// Stand-in for the Unity engine's WWW, WWWForm and PlayerPrefs: a WWW
// posts its form at once with HttpClient's default handler (which honours http_proxy) and holds
// text or error; PlayerPrefs live in memory and, once Open names a file, are written through to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }

    public sealed class WWW : YieldInstruction
    {
        static HttpClient client;

        public string text { get; private set; }
        public string error { get; private set; }
        public bool isDone { get; private set; }

        public WWW(string url, WWWForm form)
        {
            if (client == null) client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
            try
            {
                HttpResponseMessage reply = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).GetAwaiter().GetResult();
                text = reply.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!reply.IsSuccessStatusCode) error = (int)reply.StatusCode + " " + reply.ReasonPhrase;
            }
            catch (Exception e) { error = e.Message; }
            isDone = true;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        /// <summary>Loads the preferences from that file and writes every change through to it.</summary>
        public static void Open(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] p = line.Split('\t');
                if (p.Length == 3) values[p[0]] = p[1] == "i" ? int.Parse(p[2]) : (object)p[2];
            }
        }

        /// <summary>Back to empty, in memory.</summary>
        public static void Clear() { file = null; values.Clear(); }

        public static int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetInt(string key, int value) { Write(key, value); }
        public static void SetString(string key, string value) { Write(key, value ?? ""); }

        static void Write(string key, object value)
        {
            values[key] = value;
            if (file == null) return;
            List<string> lines = new List<string>();
            foreach (var kv in values) lines.Add(kv.Key + "\t" + (kv.Value is int ? "i" : "s") + "\t" + kv.Value);
            File.WriteAllLines(file, lines);
        }
    }
}
