// Stand-in for the StartApp ad plug-in: no ad network here, so each call prints what the phone
// would show.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum BannerType { AUTOMATIC, STANDARD, THREED }
        public enum BannerPosition { BOTTOM, TOP }

        public static void init() => Debug.Log("[startapp] init");
        public static void loadAd() => Debug.Log("[startapp] load ad");
        public static void showAd() => Debug.Log("[startapp] show ad");
        public static void addBanner(BannerType type, BannerPosition position) =>
            Debug.Log("[startapp] add " + type + " banner at " + position);
    }
}
