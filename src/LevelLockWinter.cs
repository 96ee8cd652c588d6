/*
 * Runs the winter level-select screen from its own save keys, all ending in Winter, so winter
 * progress is stored apart from the desert keys. Awake loads the unlock flags for levels two to
 * ten, ten star counts and the Kaizen ad object. Start then fills levelLocks, disables or opens
 * buttons, lights stars and advances the ad rotation by one step. The remaining public methods are
 * scene switches for buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class LevelLockWinter : MonoBehaviour {

	// Use this for initialization
	public GameObject[] OnStarsLevelOne;
	public GameObject[] OnStarsLevelTwo;
	public GameObject[] OnStarsLevelThree;
	public GameObject[] OnStarsLevelFour;
	public GameObject[] OnStarsLevelFive;
	public GameObject[] OnStarsLevelSix;
	public GameObject[] OnStarsLevelSeven;
	public GameObject[] OnStarsLevelEight;
	public GameObject[] OnStarsLevelNine;
	public GameObject[] OnStarsLevelTen;


	private int levelOneStars;
	private int levelTwoStars;
	private int levelThreeStars;
	private int levelFourStars;
	private int levelFiveStars;
	private int levelSixStars;
	private int levelSevenStars;
	private int levelEightStars;
	private int levelNineStars;
	private int levelTenStars;




	private int levelTwo;
	private int levelThere;
	private int levelFour;
	private int levelFive;
	private int levelSix;
	private int levelSeven;
	private int levelEight;
	private int levelNine;
	private int levelTen;
	public GameObject[] buttons;
	private Kaizen ads;

	/// <summary>
	/// Position i holds the flag for level i + 2 and drives buttons[i]. Level one has no flag here,
	/// so changing the level count means resizing this array and the buttons list together.
	/// </summary>
	int[] levelLocks = new int[9];

	void Awake() {
		levelTwo = PlayerPrefs.GetInt ("levelTwoWinter");
		levelThere = PlayerPrefs.GetInt ("levelThereWinter");
		levelFour = PlayerPrefs.GetInt ("levelFourWinter");
		levelFive = PlayerPrefs.GetInt ("levelFiveWinter");
		levelSix = PlayerPrefs.GetInt ("levelSixWinter");
		levelSeven = PlayerPrefs.GetInt ("levelSevenWinter");
		levelEight = PlayerPrefs.GetInt ("levelEightWinter");
		levelNine = PlayerPrefs.GetInt ("levelNineWinter");
		levelTen = PlayerPrefs.GetInt ("levelTenWinter");


		gettingStarValues ();
		ads = FindObjectOfType<Kaizen> ();
	}

	void Start () {
		levelLocks [0] = levelTwo;
		levelLocks [1] = levelThere;
		levelLocks [2] = levelFour;
		levelLocks [3] = levelFive;
		levelLocks [4] = levelSix;
		levelLocks [5] = levelSeven;
		levelLocks [6] = levelEight;
		levelLocks [7] = levelNine;
		levelLocks [8] = levelTen;

		lockUnlock ();
		allLevelStars ();
		// Each visit to this screen moves the shared AD_COUNTER forward, so an ad shows on some
		// visits and not on others.
		ads.ShowAds ();

	}

	void lockUnlock() {
		for (int i = 0; i < levelLocks.Length; i++) {
			int num = levelLocks [i];
			// A missing key reads as 0, which locks the level by making its button
			// non-interactable. A nonzero flag removes the button's child at index 1 instead.
			if (num == 0) {
				Debug.Log ("value of num is now  " + num);
				buttons [i].transform.GetComponent<Button>().interactable = false;
			} else {
				Destroy(buttons[i].transform.GetChild(1).gameObject);
			}
		}
	}

	public void startLevel(int levelNumber) {
		// The level number survives the scene load because it is kept in a static field.
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel ("loading");
	}

	public void backToMain() {
		Application.LoadLevel ("startMenu");
	}



	private void gettingStarValues(){
		levelOneStars = PlayerPrefs.GetInt ("levelOneStarsWinter");
		Debug.Log (levelOneStars + " This is we get from Prefs for stars");
		levelTwoStars = PlayerPrefs.GetInt ("levelTwoStarsWinter");
		levelThreeStars = PlayerPrefs.GetInt ("levelThreeStarsWinter");
		levelFourStars = PlayerPrefs.GetInt ("levelFourStarsWinter");
		levelFiveStars = PlayerPrefs.GetInt ("levelFiveStarsWinter");
		levelSixStars = PlayerPrefs.GetInt ("levelSixStarsWinter");
		levelSevenStars = PlayerPrefs.GetInt ("levelSevenStarsWinter");
		levelEightStars = PlayerPrefs.GetInt ("levelEightStarsWinter");
		levelNineStars = PlayerPrefs.GetInt ("levelNineStarsWinter");
		levelTenStars = PlayerPrefs.GetInt ("levelTenStarsWinter");
	}

	private void allLevelStars(){
		starRecieved(OnStarsLevelOne, levelOneStars);
		starRecieved(OnStarsLevelTwo, levelTwoStars);
		starRecieved(OnStarsLevelThree, levelThreeStars);
		starRecieved(OnStarsLevelFour, levelFourStars);
		starRecieved(OnStarsLevelFive, levelFiveStars);
		starRecieved(OnStarsLevelSix, levelSixStars);
		starRecieved(OnStarsLevelSeven, levelSevenStars);
		starRecieved(OnStarsLevelEight, levelEightStars);
		starRecieved(OnStarsLevelNine, levelNineStars);
		starRecieved(OnStarsLevelTen, levelTenStars);


	}
	public void starRecieved(GameObject[] OnStarsArray, int number){

		// Activates icons from index 0 up to number − 1: with 2 stars, elements 0 and 1 turn on.
		// Icons past the count keep whatever active state the scene gave them.
		for (int i = 0; i < number; i++) {
			OnStarsArray [i].SetActive (true);
		}

	}

	public void backToShop(){
		Application.LoadLevel ("evnSelection");

	}




}
