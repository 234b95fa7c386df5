// Stand-in for the AdMob plug-in: an interstitial is always ready unless the static switch says
// not; banners are kept by name, show adds and remove takes away, each a screen line.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public enum AdSize { Banner, SmartBanner, MediumRectangle }

    public enum AdPosition { TOP_CENTER, BOTTOM_CENTER, TOP_RIGHT }

    public class Admob
    {
        static readonly Admob instance = new Admob();

        public static bool ready = true;
        public readonly Dictionary<string, string> banners = new Dictionary<string, string>();

        public static Admob Instance()
        {
            return instance;
        }

        public bool isInterstitialReady()
        {
            return ready;
        }

        public void showInterstitial()
        {
            Engine.Show("ad", "interstitial");
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            banners[instanceName] = size + " " + position;
            Engine.Show("banner " + instanceName, banners[instanceName]);
        }

        public void removeBanner(string instanceName)
        {
            if (banners.Remove(instanceName))
                Engine.Show("banner " + instanceName, "removed");
        }
    }
}
