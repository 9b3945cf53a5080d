// Test helper: one start of the game as a new user has it (fresh statics, fresh scene), driven by
// the Player's own commands, with what they print captured.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Session
{
    readonly Shell shell = new Shell();
    public string Started;

    /// <summary>keepPrefs: a later start on the same phone, else a new install.</summary>
    public Session(bool keepPrefs = false)
    {
        if (!keepPrefs) PlayerPrefs.Clear();
        // A new process: the game's singletons, flags and timers start over.
        foreach (Type t in typeof(AppDelegate).Assembly.GetTypes())
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly && (f.FieldType == typeof(bool) || f.FieldType == typeof(float) || (f.FieldType.IsClass && f.FieldType.Assembly == t.Assembly)))
                    f.SetValue(null, f.FieldType.IsClass ? null : Activator.CreateInstance(f.FieldType));
        Debug.exceptions.Clear();
        Started = Capture(shell.Start);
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
