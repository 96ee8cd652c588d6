namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Completion goes through FinishPurchase on the result, and IsValidPurchase screens product
    /// IDs.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        // Invoked when a user makes a purchase.
        // Processor must perform resolution with FinishPurchase to finish the purchase.
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        // Returns true if the given product ID is valid.
        bool IsValidPurchase(string sku);

        // Return the Android public key.
        string AndroidPublicKey { get; }
    }
}
