// Stand-in for the Unity Ads SDK: an ad is always ready and a shown video reports Finished, unless
// the static switches say otherwise (tests set them, and so can the start's `set` command).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool ready = true;
        public static ShowResult result = ShowResult.Finished;

        public static void Initialize(string gameId) { }

        public static bool IsReady()
        {
            return ready;
        }

        public static bool IsReady(string placementId)
        {
            return ready;
        }

        public static void Show()
        {
            Engine.Show("ad", "video");
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Engine.Show("ad", placementId + " " + result);
            options.resultCallback(result);
        }
    }
}
