// Stand-in for the AdMob Unity plug-in (namespace admob): interstitials, banners, native banners and
// rewarded videos over AdNetwork; a rewarded video's onRewarded event arrives on a later frame.
using UnityEngine;

namespace admob
{
    public delegate void AdmobEventHandler(string eventName, string msg);

    public static class AdmobEvent
    {
        public const string onRewarded = "onRewarded";
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 1;
        public const int BOTTOM_CENTER = 4;
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public readonly int width, height;

        public AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Admob
    {
        internal static Admob instance;

        public event AdmobEventHandler rewardedVideoEventHandler;

        public static Admob Instance()
        {
            return instance ?? (instance = new Admob());
        }

        /// <summary>
        /// Both IDs are ignored here, whereas the plug-in sets up its ad units with them.
        /// </summary>
        public void initAdmob(string bannerID, string fullID)
        {
        }

        public void loadInterstitial() { AdNetwork.Load("AdMob", "interstitial"); }
        public bool isInterstitialReady() { return AdNetwork.IsReady("AdMob", "interstitial"); }
        public void showInterstitial() { AdNetwork.Show("AdMob", "interstitial", "interstitial"); }

        /// <summary>
        /// This only logs the name and ignores size, position and margin, whereas the plug-in
        /// places a banner on screen.
        /// </summary>
        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            Debug.Log("AdMob banner shown: " + instanceName);
        }

        public void removeBanner(string instanceName)
        {
            Debug.Log("AdMob banner removed: " + instanceName);
        }

        public void showNativeBannerRelative(AdSize size, int position, int marginY, string nativeID, string instanceName)
        {
            Debug.Log("AdMob native banner shown: " + instanceName);
        }

        public void removeNativeBanner(string instanceName)
        {
            Debug.Log("AdMob native banner removed: " + instanceName);
        }

        public void loadRewardedVideo(string rewardedVideoID) { AdNetwork.Load("AdMob", "rewarded video"); }
        public bool isRewardedVideoReady() { return AdNetwork.IsReady("AdMob", "rewarded video"); }

        public void showRewardedVideo()
        {
            if (AdNetwork.Show("AdMob", "rewarded video", "rewarded video"))
            {
                Engine.Later(() => rewardedVideoEventHandler?.Invoke(AdmobEvent.onRewarded, ""));
            }
        }
    }
}
