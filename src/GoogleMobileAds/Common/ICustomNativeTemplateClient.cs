using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // A custom native template client.
    internal interface ICustomNativeTemplateClient
    {
        // Get the template ID for the custom native asset.
        string GetTemplateId();

        // Get the data for an image asset as a byte array given its key.
        byte[] GetImageByteArray(string key);

        // Get the list of available asset keys.
        List<string> GetAvailableAssetNames();

        // Get the data for a string asset given it's key.
        string GetText(string key);

        // Performs the click action given the key of the asset the user tapped on.
        void PerformClick(string assetName);

        // Records native ad impression
        void RecordImpression();
    }
}
