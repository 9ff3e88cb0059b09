using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh (no scene, saved values or ads loaded), loads its scene through
/// the example's scene code and taps as the example's click does.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        Engine.Reset();
    }

    protected static void Tap(string target, string arg = null) { Scene.Click(target, arg); }
    protected static void Wait(float seconds) { Scene.Wait(seconds); }
    protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
    protected static void Set(string key, int value) { PlayerPrefs.SetInt(key, value); }

    /// <summary>The menu after a first launch, with the upgrade screen opened on the primary gun.</summary>
    protected static void OpenOnPrimary()
    {
        Scene.Load("menu");
        Tap("MissionController.OnPWeaponUpgrade");
        Wait(0.02f);
    }

    /// <summary>The level scene, loaded for that mission.</summary>
    protected static void Level(int number)
    {
        Set("LevelCount", number);
        Scene.Load("level");
    }

    static GameObject Named(string name)
    {
        return Engine.Objects.First(g => g.name == name);
    }

    /// <summary>Whether the object of that name is active in the scene.</summary>
    protected static bool Shown(string name) { return Named(name).activeSelf; }
    protected static string Label(string name) { return Named(name).GetComponent<Text>().text; }
    protected static float Fill(string name) { return Named(name).GetComponent<Image>().fillAmount; }
    protected static bool Animating(string name) { return Named(name).GetComponent<Animator>().GetBool("panel"); }

    /// <summary>What the game logged (ads shown, banners, store events) while doing that.</summary>
    protected static string Logged(Action action)
    {
        var old = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(old);
        }
        return log.ToString();
    }
}
