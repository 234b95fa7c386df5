// Stand-in for the Heyzap SDK: these scripts never start it, so it has no ad available.
namespace Heyzap
{
    public static class HZInterstitialAd
    {
        public static bool isAvailable()
        {
            return false;
        }

        public static void show() { }
    }

    public static class HZVideoAd
    {
        public static bool isAvailable()
        {
            return false;
        }

        public static void show() { }
    }
}
