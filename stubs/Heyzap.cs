// Stand-in for the Heyzap SDK (namespace Heyzap): interstitials, and incentivized ads whose display
// listener hears "available" after a fetch and "incentivized_result_complete" after a show, each on
// a later frame.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int options)
        {
        }
    }

    public static class HZInterstitialAd
    {
        public static void Fetch() { AdNetwork.Load("Heyzap", "interstitial"); }
        public static bool IsAvailable() { return AdNetwork.IsReady("Heyzap", "interstitial"); }
        public static void Show() { AdNetwork.Show("Heyzap", "interstitial", "interstitial"); }
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string state, string tag);

        internal static AdDisplayListener listener;

        public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }
        public static bool isAvailable() { return AdNetwork.IsReady("Heyzap", "incentivized"); }

        public static void fetch()
        {
            AdNetwork.Load("Heyzap", "incentivized");
            var state = isAvailable() ? "available" : "fetch_failed";
            Engine.Later(() => listener?.Invoke(state, ""));
        }

        public static void show()
        {
            // Only "incentivized_result_complete" reaches the listener, and nothing if no ad was
            // loaded; the Heyzap SDK also reports "show" and "hide", and "failed" when it cannot
            // show.
            if (AdNetwork.Show("Heyzap", "incentivized", "incentivized"))
            {
                Engine.Later(() => listener?.Invoke("incentivized_result_complete", ""));
            }
        }
    }
}
