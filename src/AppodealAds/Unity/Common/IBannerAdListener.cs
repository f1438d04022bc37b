namespace AppodealAds.Unity.Common
{
    /// <summary>
    /// Callbacks for the Appodeal banner lifecycle. A failed load reports only the fact of failure,
    /// with no error detail.
    /// </summary>
    public interface IBannerAdListener
    {
        /// <summary>
        /// Called after the banner has been loaded into memory.
        /// </summary>
        void onBannerLoaded();

        /// <summary>
        /// Called when a banner request failed.
        /// </summary>
        void onBannerFailedToLoad();

        /// <summary>
        /// Called when the banner is presented.
        /// </summary>
        void onBannerShown();

        /// <summary>
        /// Called when the banner is clicked.
        /// </summary>
        void onBannerClicked();
    }
}
