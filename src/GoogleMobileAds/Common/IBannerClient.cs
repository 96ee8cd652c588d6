using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd, ShowBannerView and HideBannerView act on the view that CreateBannerView makes, so
    /// that call comes first. DestroyBannerView ends the view's use.
    /// </summary>
    internal interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when the ad is displayed full screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a new banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads the specified ad into the banner view.
        void LoadAd(AdRequest request);

        // Displays an ad that was loaded into the banner view.
        void ShowBannerView();
       
        // Hides an ad that has been loaded into the banner view.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
