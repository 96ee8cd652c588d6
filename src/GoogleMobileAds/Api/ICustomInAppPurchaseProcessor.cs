namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The outcome is reported as one of the PurchaseResolutionType values.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        // Invoked when a user makes a purchase.
        // Processor must perform resolution with RecordResolution
        // to finish the purchase.
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
