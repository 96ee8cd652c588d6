namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This is passed to RecordResolution, and only Success means the user is credited.
    /// </summary>
    public enum PurchaseResolutionType
    {
        // The purchase did not succeed
        Failure,

        // The purchase succeeded and should be credited to the user.
        Success,

        // The purchase was cancelled or refunded.
        Cancelled,

        // The purchased product was not recognized.
        InvalidProduct
    }
}
