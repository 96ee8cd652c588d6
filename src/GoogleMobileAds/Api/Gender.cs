namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender define gender of User.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Default
        /// </summary>
        Unknown,
        /// <summary>
        /// Male
        /// </summary>
        Male,
        /// <summary>
        /// Female
        /// </summary>
        Female
    }
}
