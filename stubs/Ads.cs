// Stand-in for the two ad SDKs (GoogleMobileAds and Appodeal): no network and no ads, only the types the game
// names that it does not hold. A shown ad prints a line; Appodeal's rewarded video, shown with a listener set,
// calls its Shown, Finished and Closed at once.
using System;
using StandIn;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;
        public void Show() => Engine.Print("ad interstitial");
    }

    public class AdSize { }

    public enum AdPosition { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}

namespace AppodealAds.Unity.Common
{
    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed();
    }
}

namespace AppodealAds.Unity.Api
{
    using AppodealAds.Unity.Common;

    public static class Appodeal
    {
        public const int REWARDED_VIDEO = 128;

        static int initialized, cached;
        static IRewardedVideoAdListener rewardedListener;

        internal static void Reset() { initialized = 0; cached = 0; rewardedListener = null; }

        public static void disableLocationPermissionCheck() { }

        /// <summary>Types are flags: 1 the interstitial, 128 the rewarded video.</summary>
        public static void initialize(string appKey, int adTypes) { initialized |= adTypes; cached |= adTypes; }

        public static void cache(int adTypes) { cached |= adTypes & initialized; }

        public static bool isLoaded(int adTypes) => (cached & adTypes) == adTypes && adTypes != 0;

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) => rewardedListener = listener;

        public static bool show(int adTypes)
        {
            if (!isLoaded(adTypes)) return false;
            Engine.Print("ad Appodeal " + adTypes);
            if ((adTypes & REWARDED_VIDEO) != 0 && rewardedListener != null)
            {
                rewardedListener.onRewardedVideoShown();
                rewardedListener.onRewardedVideoFinished(1, "reward");
                rewardedListener.onRewardedVideoClosed();
            }
            return true;
        }
    }
}
