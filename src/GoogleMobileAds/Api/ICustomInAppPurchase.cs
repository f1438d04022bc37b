namespace GoogleMobileAds.Api
{
    // Used to indicate the result of an in-app purchase.
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is the first member, so an unset resolution reads as a failure.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }

    // Interface of a custom purchase request that will be sent into a user processor.
    public interface ICustomInAppPurchase
    {
        // The product id associated with the purchase.
        string ProductId { get; }

        // Record the resolution of a purchase.
        void RecordResolution(PurchaseResolutionType resolution);
    }

    // Handles a custom in-app purchase.
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Receives each purchase request. The outcome is reported back through RecordResolution.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
