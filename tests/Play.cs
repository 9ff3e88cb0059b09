using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh: no scene, no saved values, no ads loaded.</summary>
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

    /// <summary>Whether the object of that name is active in the scene.</summary>
    protected static bool Shown(string name)
    {
        foreach (var g in Engine.Objects) if (g.name == name && g.activeSelf) return true;
        return false;
    }
}
