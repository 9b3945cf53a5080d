// The commands a user types into the Player (DESIGN.md, "The start"). After each command it runs
// one simulated second of frames and prints every visible label whose text changed, as
// "path/to/label = text". The tests drive the game through the same commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Shell
{
    Dictionary<UILabel, string> before = new Dictionary<UILabel, string>();

    /// <summary>Loads the scene and prints what the first second shows.</summary>
    public void Start()
    {
        Scene.Load();
        Engine.Run(1);
        PrintChanges();
    }

    public void Run(string line)
    {
        int hash = line.IndexOf('#');
        if (hash >= 0 && (hash == 0 || line[hash - 1] == ' ')) line = line.Substring(0, hash);
        string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        Snapshot();
        GameObject target = words.Length > 1 && words[0] != "key" && words[0] != "wait" ? Find(words[1]) : null;
        if (words.Length > 1 && target == null && words[0] != "key" && words[0] != "wait")
        {
            Console.WriteLine("no " + words[1]);
            return;
        }
        switch (words[0])
        {
            case "tap": Tap(target, 0); break;
            case "hold": Tap(target, float.Parse(words[2], CultureInfo.InvariantCulture)); break;
            case "type":
                target.SendMessage("OnSelect", true);
                string text = words.Length > 2 ? words[2] : "";
                UIInput input = Engine.Existing<UIInput>(target);
                if (input != null) input.text = text; else target.GetComponent<UILabel>().text = text;
                target.SendMessage("OnSelect", false);
                break;
            case "pick": target.GetComponent<UIPopupList>().value = words.Length > 2 ? words[2] : ""; break;
            case "key": Input.Press(words.Length > 1 && words[1] == "menu" ? KeyCode.Menu : KeyCode.Escape); break;
            case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "show":
                foreach (UILabel l in Labels(target)) Console.WriteLine(Path(l.gameObject) + " = " + l.text);
                if (target != null) Console.WriteLine(words[1] + " at " + target.transform.localPosition.x + "," + target.transform.localPosition.y);
                return;
            default: Console.WriteLine("unknown command " + words[0]); return;
        }
        Engine.Run(1);
        PrintChanges();
    }

    static void Tap(GameObject go, float seconds)
    {
        go.SendMessage("OnPress", true);
        Engine.Run(seconds);
        go.SendMessage("OnPress", false);
        go.SendMessage("OnClick");
    }

    /// <summary>NAME or NAME#N: the N-th active object of that name, or carrying a component of that type.</summary>
    static GameObject Find(string spec)
    {
        string[] p = spec.Split('#');
        int n = p.Length > 1 ? int.Parse(p[1]) : 1;
        foreach (GameObject go in Engine.Walk(true))
            if ((go.name == p[0] || Engine.Components(go).Any(c => c.GetType().Name == p[0])) && --n == 0)
                return go;
        return null;
    }

    /// <summary>Labels that a user sees: active, and neither they nor a panel above them faded out.</summary>
    static IEnumerable<UILabel> Labels(GameObject under)
    {
        foreach (GameObject go in under == null ? Engine.Walk(true) : Engine.Walk(under, true))
        {
            UILabel l = Engine.Existing<UILabel>(go);
            if (l == null || l.alpha <= 0.01f) continue;
            bool faded = false;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                UIPanel p = Engine.Existing<UIPanel>(t.gameObject);
                if (p != null && p.alpha <= 0.01f) faded = true;
            }
            if (!faded) yield return l;
        }
    }

    static string Path(GameObject go)
    {
        return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;
    }

    void Snapshot()
    {
        before = Labels(null).ToDictionary(l => l, l => l.text ?? "");
    }

    void PrintChanges()
    {
        foreach (UILabel l in Labels(null))
        {
            string was, now = l.text ?? "";
            if (before.TryGetValue(l, out was) ? was != now : now.Length > 0)
                Console.WriteLine(Path(l.gameObject) + " = " + now);
        }
        Snapshot();
    }
}
