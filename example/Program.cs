/*
 * Reads commands from standard input one line at a time, echoes each one and passes its words to
 * Run, which hands them to Scene, Engine or PlayerPrefs. An exception from a command is printed
 * and the loop goes on with the next line, so one bad command does not end the session. After
 * every line it reports a URL opening or a quit that the scripts requested, then clears both flags
 * so that each is reported once.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: reads a player's commands, one a line, and plays them on the scene (see README.md).
/// </summary>
public static class Program
{
    public static void Main()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without being echoed.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            try
            {
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                // Scene.Click calls the script through MethodInfo.Invoke, which wraps the script's
                // exception in a TargetInvocationException; unwrapping it prints the script's own
                // exception type and message.
                e = e is TargetInvocationException t ? t.InnerException : e;
                Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            }
            if (Application.openedURL != null) Console.WriteLine("opening " + Application.openedURL);
            if (Application.quitRequested) Console.WriteLine("the game quits");
            Application.openedURL = null;
            Application.quitRequested = false;
        }
    }

    static void Run(string[] words)
    {
        // The line is non-empty after trimming, so words[0] exists. A command that lacks an
        // argument throws IndexOutOfRangeException here, and Main prints it.
        var args = words.Skip(1).ToArray();
        switch (words[0])
        {
            case "scene":
                Scene.Load(args[0]);
                break;
            case "click":
                Scene.Click(args[0], args.Length > 1 ? args[1] : null);
                break;
            case "wait":
                Scene.Wait(float.Parse(args[0], CultureInfo.InvariantCulture));
                break;
            case "set":
                // The value's words are rejoined with single spaces, so "set Name Big   Bob"
                // stores "Big Bob".
                Set(args[0], string.Join(" ", args.Skip(1)));
                break;
            case "key":
                // Enum.Parse is case-sensitive and throws on an unknown name. Waiting FrameLength
                // rounds to exactly one frame, and Frame clears keysUp at its end, so the press
                // lasts one frame.
                Engine.PressKey(Enum.Parse<KeyCode>(args[0]));
                Scene.Wait(Scene.FrameLength);
                break;
            case "mouse":
                if (args[0] == "up") Engine.Mouse(false);
                else Engine.Mouse(true, float.Parse(args[0], CultureInfo.InvariantCulture), float.Parse(args[1], CultureInfo.InvariantCulture));
                break;
            case "show":
                foreach (var shown in Scene.Show()) Console.WriteLine("  " + shown);
                break;
            case "prefs":
                foreach (var key in args.Length > 0 ? args : PlayerPrefs.Keys.OrderBy(k => k, StringComparer.Ordinal).ToArray())
                {
                    Console.WriteLine("  " + key + " = " + Pref(key));
                }
                break;
            default:
                Console.WriteLine("commands: scene menu|level, click Class.Method [arg], wait SECONDS, set KEY VALUE, key NAME, mouse X Y|up, show, prefs [KEY...]");
                break;
        }
    }

    static void Set(string key, string value)
    {
        // An int is tried first, and a float only when the value has a dot: "5" is stored as an
        // int, "2.5" as a float, and "1e3" or "abc" as strings.
        if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) PlayerPrefs.SetInt(key, i);
        else if (value.Contains('.') && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) PlayerPrefs.SetFloat(key, f);
        else PlayerPrefs.SetString(key, value);
    }

    static string Pref(string key)
    {
        // Tries string, then float, then int: a non-null GetString is shown quoted, otherwise a
        // non-NaN GetFloat is shown, otherwise the int.
        if (!PlayerPrefs.HasKey(key)) return "(none)";
        var s = PlayerPrefs.GetString(key, null);
        if (s != null) return "\"" + s + "\"";
        var f = PlayerPrefs.GetFloat(key, float.NaN);
        return float.IsNaN(f) ? PlayerPrefs.GetInt(key).ToString() : f.ToString(CultureInfo.InvariantCulture);
    }
}
