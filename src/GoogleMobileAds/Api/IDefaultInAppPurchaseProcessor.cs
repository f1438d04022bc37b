namespace GoogleMobileAds.Api
{
    // Handles a completed in app purchase
    public interface IDefaultInAppPurchaseProcessor
    {
        // Processses a completed purchase
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        // Checks if the given sku is a valid Purchase
        bool IsValidPurchase(string sku);

        // The optional Android public key
        string AndroidPublicKey { get; }

    }
}
