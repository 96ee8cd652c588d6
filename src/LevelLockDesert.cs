/*
 * Runs the desert level-select screen from saved progress. Awake reads nine unlock flags and ten
 * star counts from PlayerPrefs and finds the Kaizen ad object. Start then copies the flags into
 * levelLocks, locks or opens each button, lights earned stars and triggers one step of the ad
 * rotation. Because Start reads what Awake loaded, the two must keep that order. The public
 * handlers switch to the loading, start menu and environment selection scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LevelLockDesert : MonoBehaviour {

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
	/// Unlock flags for levels two to ten, in order. Index i pairs with buttons[i], so buttons
	/// needs these nine level buttons in the same order.
	/// </summary>
	int[] levelLocks = new int[9];

	void Awake() {
		levelTwo = PlayerPrefs.GetInt ("levelTwoDesert");
		levelThere = PlayerPrefs.GetInt ("levelThereDesert");
		levelFour = PlayerPrefs.GetInt ("levelFourDesert");
		levelFive = PlayerPrefs.GetInt ("levelFiveDesert");
		levelSix = PlayerPrefs.GetInt ("levelSixDesert");
		levelSeven = PlayerPrefs.GetInt ("levelSevenDesert");
		levelEight = PlayerPrefs.GetInt ("levelEightDesert");
		levelNine = PlayerPrefs.GetInt ("levelNineDesert");
		levelTen = PlayerPrefs.GetInt ("levelTenDesert");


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
		// ads comes from FindObjectOfType in Awake, so a Kaizen object must already exist when
		// this scene starts.
		ads.ShowAds ();

	}

	void lockUnlock() {
		for (int i = 0; i < levelLocks.Length; i++) {
			int num = levelLocks [i];
			// GetInt returns 0 for a key never saved, so a level counts as locked until its flag
			// holds any nonzero value. Unlocked buttons lose their child at index 1, so each
			// button needs at least two children.
			if (num == 0) {
				Debug.Log ("value of num is now  " + num);
				buttons [i].transform.GetComponent<Button>().interactable = false;
			} else {
				Destroy(buttons[i].transform.GetChild(1).gameObject);
			}
		}
	}

	public void startLevel(int levelNumber) {
		// The chosen level reaches the loading scene through this static field, not through a
		// scene parameter.
		PlayerPositionManager.currentLevel = levelNumber;
		Application.LoadLevel ("loading");
	}

	public void backToMain() {
		Application.LoadLevel ("startMenu");
	}



	private void gettingStarValues(){
		levelOneStars = PlayerPrefs.GetInt ("levelOneStarsDesert");
		Debug.Log (levelOneStars + " This is we get from Prefs for stars");
		levelTwoStars = PlayerPrefs.GetInt ("levelTwoStarsDesert");
		levelThreeStars = PlayerPrefs.GetInt ("levelThreeStarsDesert");
		levelFourStars = PlayerPrefs.GetInt ("levelFourStarsDesert");
		levelFiveStars = PlayerPrefs.GetInt ("levelFiveStarsDesert");
		levelSixStars = PlayerPrefs.GetInt ("levelSixStarsDesert");
		levelSevenStars = PlayerPrefs.GetInt ("levelSevenStarsDesert");
		levelEightStars = PlayerPrefs.GetInt ("levelEightStarsDesert");
		levelNineStars = PlayerPrefs.GetInt ("levelNineStarsDesert");
		levelTenStars = PlayerPrefs.GetInt ("levelTenStarsDesert");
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

		// Turns on the first number icons: a count of 3 activates elements 0, 1 and 2, and a count
		// of 0 activates none. number must not exceed the array length.
		for (int i = 0; i < number; i++) {
			OnStarsArray [i].SetActive (true);
		}

	}

	public void backToShop(){
		Application.LoadLevel ("evnSelection");

	}




}
