/*
 * Runs a shop for four trucks, keeping the unlock flags and the player's cash in PlayerPrefs.
 * Awake loads the flags and hides the message panels. Start loads cash into
 * GameManager.PLAYER_CASH, updates the cash label and sets each truck's buy, price and play
 * buttons. A purchase or a completed rewarded video changes the cash, saves it at once and then
 * calls Start again to redraw. Buying with too little cash hides the truck list behind the
 * out-of-cash panel.
 */
using UnityEngine;
using UnityEngine.UI;
using ChartboostSDK;
using UnityEngine.Advertisements;

public class vehicleLockManager : MonoBehaviour {
	public Text plyerCash;
	public GameObject outOfCash,truckHolder,thanksForWatching,noInternet;

	/// <summary>
	/// 0 means locked and 1 or more means unlocked; PlayerPrefs.GetInt gives 0 for a missing key,
	/// so each truck starts locked.
	/// </summary>
	private int firstTruckIsLocked;
	private int secondTruckIsLocked;
	private int thridTruckIsLocked;
	private int forthTruckIsLocked;

	private int firstTruckPrice = 5000,secondTruckPrice= 10000,thirdTruckPrice = 15000, forthTruckPrice=25000;
	public GameObject buyBTN1,playBTN1,priceBTN1;
	public GameObject buyBTN2,playBTN2,priceBTN2;
	public GameObject buyBTN3,playBTN3,priceBTN3;
	public GameObject buyBTN4,playBTN4,priceBTN4;


	void Awake () {

		firstTruckIsLocked = PlayerPrefs.GetInt ("firstLocked");
		Debug.Log (firstTruckIsLocked+" this is my value");
		secondTruckIsLocked = PlayerPrefs.GetInt ("secondLocked");
		thridTruckIsLocked = PlayerPrefs.GetInt ("thirdLocked");
		forthTruckIsLocked = PlayerPrefs.GetInt ("forthLocked");

		noInternet.SetActive (false);
		thanksForWatching.SetActive (false);
		outOfCash.SetActive (false);
	}
	// Use this for initialization
	 void Start () {
		// Overwrites GameManager's cash with the saved value, 0 if none was saved, so a rerun of
		// Start also refreshes the label.
		GameManager.PLAYER_CASH = PlayerPrefs.GetInt ("playerCash");
		plyerCash.text = "" + GameManager.PLAYER_CASH;

		unlockFirstTruck();
		unlockSecondTruck ();
		unlockThirdTruck ();
		unlockForthTruck ();
	
	}
	//##################################### Reward Methods #########
	void showThanksforWatch(){
		// The reward is added and saved here; HandleShowResult then reruns Start, which rereads
		// this saved amount.
		int rewardCash = 2000;
		thanksForWatching.SetActive (true);
		GameManager.PLAYER_CASH += rewardCash;
		PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
	}
	public void hideThanksforWatch(){
		outOfCash.SetActive (false);
		thanksForWatching.SetActive (false);
		truckHolder.SetActive (true);
	}
	void showNoInternet(){
		noInternet.SetActive (true);
		outOfCash.SetActive (false);
	}
	public void hideNoInternet(){
		noInternet.SetActive (false);
		truckHolder.SetActive (true);
	}
	public void ShowRewardedVideo ()
	{
		// When the ad is not ready, the no-internet panel replaces the out-of-cash panel and the
		// ads SDK is initialized; the player must press again to retry.
		if (Advertisement.IsReady ("rewardedVideo")) {
			ShowOptions options = new ShowOptions {
				resultCallback = HandleShowResult
			};
			Advertisement.Show ("rewardedVideo", options);

		} else {
			showNoInternet ();
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		}




	}

	private void HandleShowResult (ShowResult result)
	{
		// Only a finished ad grants cash; skipped or failed ads just log.
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			showThanksforWatch ();
			Start ();
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}

	void unlockFirstTruck(){
		// Locked shows buy and hides play; unlocked also hides the price. A negative stored value
		// matches neither branch and leaves the buttons as they are; the other three trucks follow
		// the same rule.
		if (firstTruckIsLocked == 0) {
			buyBTN1.SetActive (true);
			playBTN1.SetActive (false);
		} else if (firstTruckIsLocked >= 1) {
			buyBTN1.SetActive (false);
			priceBTN1.SetActive(false);
			playBTN1.SetActive (true);
		}
	}
	void unlockSecondTruck(){
		if (secondTruckIsLocked == 0) {
			buyBTN2.SetActive (true);
			playBTN2.SetActive (false);
		} else if (secondTruckIsLocked >= 1) {
			buyBTN2.SetActive (false);
			priceBTN2.SetActive(false);
			playBTN2.SetActive (true);
		}
	}
	void unlockThirdTruck(){
		if (thridTruckIsLocked == 0) {
			buyBTN3.SetActive (true);
			playBTN3.SetActive (false);
		} else if (thridTruckIsLocked >= 1) {
			buyBTN3.SetActive (false);
			priceBTN3.SetActive(false);
			playBTN3.SetActive (true);
		}
	}
	void unlockForthTruck(){
		if (forthTruckIsLocked == 0) {
			buyBTN4.SetActive (true);
			playBTN4.SetActive (false);
		} else if (forthTruckIsLocked >= 1) {
			buyBTN4.SetActive (false);
			priceBTN4.SetActive(false);
			playBTN4.SetActive (true);
		}
	}
	/// <summary>
	/// Hides the truck list; backToSelection or hideThanksforWatch brings it back.
	/// </summary>
	void ShowOutOfCash(){
		truckHolder.SetActive (false);
		outOfCash.SetActive (true);
	}

	//##################################### Give back vehicle Select Method #########
	public void backToSelection(){
		truckHolder.SetActive (true);
		outOfCash.SetActive (false);
	}

	//##################################### Unlocking Vehicle Method #########

	public void unlockVehicleONE(){
		// Example: with 12000 cash and the 5000 price, 7000 is saved, the flag is stored as 1 and
		// Start redraws the buttons.
		if (GameManager.PLAYER_CASH < firstTruckPrice) {
			ShowOutOfCash ();
		} else if (GameManager.PLAYER_CASH >= firstTruckPrice) {
			GameManager.PLAYER_CASH -= firstTruckPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			firstTruckIsLocked = 1;
			PlayerPrefs.SetInt ("firstLocked", firstTruckIsLocked);
			unlockFirstTruck ();
			Start ();
		}
	}
	public void unlockVehicleTWO(){
		// Same flow at a price of 10000; this truck's buttons are refreshed from within Start.
		if (GameManager.PLAYER_CASH < secondTruckPrice) {
			ShowOutOfCash ();
		} else if (GameManager.PLAYER_CASH >= secondTruckPrice) {
			GameManager.PLAYER_CASH -= secondTruckPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			secondTruckIsLocked = 1;
			PlayerPrefs.SetInt ("secondLocked", secondTruckIsLocked);
			Start ();
		}

	}
	public void unlockVehicleThird(){
		if (GameManager.PLAYER_CASH < thirdTruckPrice) {
			ShowOutOfCash ();
		} else if (GameManager.PLAYER_CASH >= thirdTruckPrice) {
			GameManager.PLAYER_CASH -= thirdTruckPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			thridTruckIsLocked = 1;
			PlayerPrefs.SetInt ("thirdLocked", thridTruckIsLocked);
			Start ();
		}

	}
	public void unlockVehicleForth(){
		if (GameManager.PLAYER_CASH < forthTruckPrice) {
			ShowOutOfCash ();
		} else if (GameManager.PLAYER_CASH >= forthTruckPrice) {
			GameManager.PLAYER_CASH -= forthTruckPrice;
			PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);
			forthTruckIsLocked = 1;
			PlayerPrefs.SetInt ("forthLocked", forthTruckIsLocked);
			Start ();
		}

	}

}
