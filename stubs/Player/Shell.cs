// The commands a user types into the Player. After each command it runs
// one simulated second of frames and prints every visible label whose text changed, as
// "path/to/label = text" (inputs show their text, a popup list its value and its items). The
// tests drive the game through the same commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Shell
{
    Dictionary<GameObject, string> before = new Dictionary<GameObject, string>();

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
                foreach (var l in Labels(target))
                    if (l.Value.Length > 0) Console.WriteLine(Path(l.Key) + " = " + l.Value);
                foreach (GameObject go in target == null ? Engine.Walk(true) : Engine.Walk(target, true))
                {
                    UISprite sprite = Engine.Existing<UISprite>(go);
                    if (sprite != null && sprite.spriteName.Length > 0) Console.WriteLine(Path(go) + " [" + sprite.spriteName + "]");
                }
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

    /// <summary>Texts that a user sees: labels, inputs and popup lists that are active, and neither they nor a panel above them faded out.</summary>
    static IEnumerable<KeyValuePair<GameObject, string>> Labels(GameObject under)
    {
        foreach (GameObject go in under == null ? Engine.Walk(true) : Engine.Walk(under, true))
        {
            UILabel l = Engine.Existing<UILabel>(go);
            UIPopupList list = Engine.Existing<UIPopupList>(go);
            UIInput input = Engine.Existing<UIInput>(go);
            if ((l == null || l.alpha <= 0.01f) && list == null && input == null) continue;
            bool faded = false;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                UIPanel p = Engine.Existing<UIPanel>(t.gameObject);
                if (p != null && p.alpha <= 0.01f) faded = true;
            }
            if (!faded) yield return new KeyValuePair<GameObject, string>(go, list != null ? list.value + " [" + string.Join(" | ", list.items) + "]" : input != null ? input.text : l.text ?? "");
        }
    }

    static string Path(GameObject go)
    {
        return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;
    }

    void Snapshot()
    {
        before = Labels(null).ToDictionary(l => l.Key, l => l.Value);
    }

    void PrintChanges()
    {
        foreach (var l in Labels(null))
        {
            string was;
            if (before.TryGetValue(l.Key, out was) ? was != l.Value : l.Value.Length > 0)
                Console.WriteLine(Path(l.Key) + " = " + l.Value);
        }
        Snapshot();
    }
}
