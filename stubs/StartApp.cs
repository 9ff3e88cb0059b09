// Stand-in for the StartApp SDK (namespace StartApp): an interstitial that the back button can show
// too, and a splash screen.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init()
        {
        }

        public static void loadAd() { AdNetwork.Load("StartApp", "interstitial"); }
        public static bool showAd() { return AdNetwork.Show("StartApp", "interstitial", "interstitial"); }
        public static void showSplash() { Debug.Log("StartApp splash shown"); }

        /// <summary>True when it showed a loaded ad on the back press, false otherwise.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            return AdNetwork.Show("StartApp", "interstitial", "back button");
        }
    }
}
