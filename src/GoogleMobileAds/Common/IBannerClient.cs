using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // A banner view.
    internal interface IBannerClient
    {
        // Event raised when an ad is loaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // Event raised when an ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Event raised when an ad is opening in response to an ad click.
        event EventHandler<EventArgs> OnAdOpening;

        // Event raised after an ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Event raised when the ad leaves the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                              GoogleMobileAds.Api.AdPosition position);

        // Loads the given ad request.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view.
        void HideBannerView();

        // Destroys a banner view.
        void DestroyBannerView();
    }
}
