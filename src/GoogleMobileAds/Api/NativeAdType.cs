namespace GoogleMobileAds.Api
{
    /// <summary>
    /// With a single member, CustomTemplate is also the enum's default value.
    /// </summary>
    public enum NativeAdType
    {
        // A custom native ad, configurable on the server side.
        CustomTemplate
    }
}
