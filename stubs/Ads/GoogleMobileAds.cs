// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api), with no network: a request
// loads at once, each Show prints which ad was shown, and an interstitial is used up by showing it.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
		}

		public void Show() => Console.WriteLine("[AdMob] banner " + adUnitId + " shown at " + position);
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request) => loaded = true;

		public bool IsLoaded() => loaded;

		public void Show()
		{
			Console.WriteLine("[AdMob] interstitial " + adUnitId + " shown");
			loaded = false;
		}

		public void Destroy() => loaded = false;
	}
}
