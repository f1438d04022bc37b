namespace GoogleMobileAds.Api
{
    // Represents an in app purchase result
    public interface IInAppPurchaseResult
    {
        // The product id associated with the purchase
        string ProductId { get; }

        // Called to finish the purchase and allow the store to record its completion
        void FinishPurchase();
    }
}
