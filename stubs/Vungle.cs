// Stand-in for the Vungle SDK (global namespace): ads by placement; a played ad raises
// onAdFinishedEvent on a later frame.
using System;
using UnityEngine;

public class AdFinishedEventArgs
{
}

public static class Vungle
{
    public static Action<string, AdFinishedEventArgs> onAdFinishedEvent;

    public static void init(string appId, string[] placements)
    {
    }

    public static void loadAd(string placementID) { AdNetwork.Load("Vungle", placementID); }
    public static bool isAdvertAvailable(string placementID) { return AdNetwork.IsReady("Vungle", placementID); }

    public static void playAd(string placementID)
    {
        if (AdNetwork.Show("Vungle", placementID, placementID))
        {
            Engine.Later(() => onAdFinishedEvent?.Invoke(placementID, new AdFinishedEventArgs()));
        }
    }
}
