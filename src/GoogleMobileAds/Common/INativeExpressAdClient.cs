using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Mirrors IBannerClient with the same five events and the same create, load, show, hide and
    /// destroy methods, applied to a native express ad view instead of a banner.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        // Event raised when an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Event raised when an ad failed to load.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Event raised when an ad is opening in response to an ad click.
        event EventHandler<EventArgs> OnAdOpening;

        // Event raised after an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Event raised when the ad leaves the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a native express ad view.
        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);

        // Loads the given ad request.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the native express ad view on the screen.
        void ShowNativeExpressAdView();

        // Hide the native express ad view from the screen.
        void HideNativeExpressAdView();

        // Destroys a native express ad view.
        void DestroyNativeExpressAdView();
    }
}
