using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Load results are reported only through these events, not through LoadAd's return value.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Raised when an ad fails to load into the AdLoader.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a custom native template ad is loaded into the AdLoader.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Requests an ad.
        void LoadAd(AdRequest request);
    }
}
