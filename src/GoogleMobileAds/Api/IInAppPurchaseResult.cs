namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This is handed to ProcessCompletedInAppPurchase, and FinishPurchase completes it once it is
    /// handled.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        // Retrieves the product ID of a purchase.
        string ProductId { get; }

        // Invoke this method on this object to finish the purchase.
        void FinishPurchase();
    }
}
