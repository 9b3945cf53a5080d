// The start: plays the Unity player's part. Loads the scene, runs frames, and reads commands, one a
// line, from standard input (see Shell); ends at the end of input or when the game quits.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        PlayerPrefs.Open(Path.Combine(Environment.CurrentDirectory, "playerprefs.txt"));
        Shell shell = new Shell();
        shell.Start();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected && line.Trim().Length > 0) Console.WriteLine("> " + line);
            shell.Run(line);
        }
        if (Application.hasQuit) Console.WriteLine("quit");
    }
}
