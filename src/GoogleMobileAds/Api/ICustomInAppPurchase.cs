namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The purchase stays unfinished until RecordResolution is invoked with its outcome.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        // Retrieves the product ID of a purchase.
        string ProductId { get; }

        // Invoke this method on this object to finish the purchase.
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
