/*
 * Keeps one ad object alive across scenes and rotates which ad appears on each ShowAds call. Awake
 * keeps the first instance in the static Ads field. Start initializes Unity Ads and loads a Google
 * Mobile Ads top banner and interstitial, which ShowAds and showBannerNow then use.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;


   
public class Kaizen : MonoBehaviour {
	public static Kaizen Ads;

	public string unityGameID;

	public string bannerID;
	public string intertitalID;

	BannerView bannerView;
	InterstitialAd interstitial;

	public static int AD_COUNTER = 1;
	
	void Awake()
	{
		if (!Ads) {
			Ads = this;
		}  else{
			Destroy(gameObject);
		}
		DontDestroyOnLoad(transform.gameObject);
	}
	// Use this for initialization
	void Start () {
		CashChartboostAd();
		UnityAd();

		RequestBanner();
		RequestInterstitial();

	}

	/// <summary>
	/// AD_COUNTER cycles 1, 2, 3. The first call shows a Unity ad, the second shows the
	/// interstitial or reloads it if it is not ready, and the third only resets the counter to 1.
	/// </summary>
	void adMediation (){
		 switch (AD_COUNTER)
	     {
		case 1:

			showUnityAd();
			AD_COUNTER ++;
			break;
		case 2:
			if (interstitial.IsLoaded ()) {
				interstitial.Show ();
			} else {
				RequestInterstitial();
			}
			AD_COUNTER ++;

			break;
		case 3:
			AD_COUNTER = 1;

			break;
	     }
	}
	void UnityAd (){
		Advertisement.Initialize (unityGameID);
	}

	void CashChartboostAd (){
	}

	//show
	public void showUnityAd()
	{
		if (Advertisement.isInitialized)
			Advertisement.Show();
	}

	//show
	public void ShowChartBoostAd ()

	{
	}

	 

	private void RequestBanner(){
		bannerView = new BannerView (bannerID, AdSize.SmartBanner, AdPosition.Top);

		AdRequest request = new AdRequest.Builder ().Build ();

		bannerView.LoadAd (request);
	}
	public void RequestInterstitial() 
	{ 
		// Drops the old interstitial before a new one is created in its place.
		if (interstitial != null)
			interstitial.Destroy ();
		interstitial = new InterstitialAd(intertitalID); 
		// Create an empty ad request. 
		AdRequest request = new AdRequest.Builder().Build (); 
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

	public void showBannerNow() {
		bannerView.Show ();
	}
	// laod Ad or show Ad
	public void ShowAds() {
		adMediation ();
	}







	
}
