using System;

namespace GoogleMobileAds.Common
{
    // A native ad loader.
    internal interface IAdLoaderClient
    {
        // Event raised when an ad failed to load.
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Event raised when the client receives a custom native template ad.
        event System.EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs>
            OnCustomNativeTemplateAdLoaded;

        // Loads an ad request.
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
