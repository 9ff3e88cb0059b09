// Not a plug-in: the state that the ad network stand-ins (admob, Unity Ads, Heyzap, StartApp,
// Vungle) share. An ad is ready once loaded; showing it plays it to the end, says so in one log
// line, and uses it up until it is loaded again.
using System.Collections.Generic;
using UnityEngine;

public static class AdNetwork
{
    static readonly HashSet<string> loaded = new HashSet<string>();

    /// <summary>A test's own switch for a device with no connection: then no ad loads.</summary>
    public static bool Offline;

    internal static void Load(string network, string slot)
    {
        if (!Offline) loaded.Add(network + "/" + slot);
    }

    internal static bool IsReady(string network, string slot)
    {
        return loaded.Contains(network + "/" + slot);
    }

    internal static bool Show(string network, string slot, string placement)
    {
        if (!loaded.Remove(network + "/" + slot)) return false;
        Debug.Log(network + " ad shown: " + placement);
        return true;
    }

    internal static void Reset()
    {
        loaded.Clear();
        Offline = false;
        admob.Admob.instance = null;
        Heyzap.HZIncentivizedAd.listener = null;
        Vungle.onAdFinishedEvent = null;
        OnePF.OpenIAB.Reset();
    }
}
