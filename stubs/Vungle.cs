// Stand-in for the Vungle SDK (global namespace): ads by placement; a played ad is watched to the
// end and raises onAdFinishedEvent on a later frame.
using System;
using UnityEngine;

public class AdFinishedEventArgs
{
    public bool IsCompletedView;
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
            Engine.Later(() => onAdFinishedEvent?.Invoke(placementID, new AdFinishedEventArgs { IsCompletedView = true }));
        }
    }
}
