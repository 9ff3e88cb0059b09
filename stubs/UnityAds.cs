// Stand-in for Unity Ads (UnityEngine.Advertisements): it has no load call, so an ad is ready once
// the service is initialised, for every placement; a shown ad reports its result on a later frame.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static void Initialize(string gameId) { AdNetwork.Load("Unity Ads", "video"); }
        public static bool IsReady() { return AdNetwork.IsReady("Unity Ads", "video"); }
        public static bool IsReady(string placementId) { return IsReady(); }
        public static void Show() { AdNetwork.Show("Unity Ads", "video", "video"); }

        public static void Show(string zoneId, ShowOptions options)
        {
            var result = AdNetwork.Show("Unity Ads", "video", zoneId) ? ShowResult.Finished : ShowResult.Failed;
            Engine.Later(() => options?.resultCallback?.Invoke(result));
        }
    }
}
