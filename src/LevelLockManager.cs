/*
 * Builds the level select screen from PlayerPrefs. Awake reads nine unlock flags and ten star
 * counts, all under unsuffixed keys, which GameManager writes only when "mainOffroad" is the
 * loaded scene. Start copies the flags into levelLocks, disables or opens the matching buttons,
 * lights earned stars and calls ShowAds. startLevel stores the chosen index in
 * PlayerPositionManager.currentLevel and goes to the "loading" scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelLockManager : MonoBehaviour
{
    /// <summary>
    /// One star-object array per level; starRecieved lights the first N entries of one.
    /// </summary>
    public GameObject[] OnStarsLevelOne, OnStarsLevelTwo,
                        OnStarsLevelThree, OnStarsLevelFour,
                        OnStarsLevelFive, OnStarsLevelSix, OnStarsLevelSeven,
                        OnStarsLevelEight, OnStarsLevelNine, OnStarsLevelTen;
    
    int levelOneStars, levelTwoStars,
        levelThreeStars, levelFourStars,
        levelFiveStars, levelSixStars,
        levelSevenStars, levelEightStars,
        levelNineStars, levelTenStars;

    /// <summary>
    /// Unlock flags for levels two to ten; PlayerPrefs.GetInt returns 0 for a missing key, so a
    /// level never unlocked reads as locked.
    /// </summary>
    private int levelTwo, levelThere, levelFour,
        levelFive, levelSix, levelSeven,
        levelEight, levelNine, levelTen;


    public GameObject[] buttons;

    private Kaizen ads;

    /// <summary>
    /// Index i holds the flag for level i + 2 and pairs with buttons[i].
    /// </summary>
    int[] levelLocks = new int[9];

    private void Awake()
    {
        levelTwo = PlayerPrefs.GetInt("levelTwo");
        levelThere = PlayerPrefs.GetInt("levelThere");
        levelFour = PlayerPrefs.GetInt("levelFour");
        levelFive = PlayerPrefs.GetInt("levelFive");
        levelSix = PlayerPrefs.GetInt("levelSix");
        levelSeven = PlayerPrefs.GetInt("levelSeven");
        levelEight = PlayerPrefs.GetInt("levelEight");
        levelNine = PlayerPrefs.GetInt("levelNine");
        levelTen = PlayerPrefs.GetInt("levelTen");
        gettingStarValues();
        ads = FindObjectOfType<Kaizen>();
    }

    // Use this for initialization
    void Start()
    {
        levelLocks[0] = levelTwo;
        levelLocks[1] = levelThere;
        levelLocks[2] = levelFour;
        levelLocks[3] = levelFive;
        levelLocks[4] = levelSix;
        levelLocks[5] = levelSeven;
        levelLocks[6] = levelEight;
        levelLocks[7] = levelNine;
        levelLocks[8] = levelTen;
        lockUnlock();
        allLevelStars();
        ads.ShowAds();
    }

    /// <summary>
    /// A 0 flag makes buttons[i] non-interactable; any other value destroys that button's child at
    /// index 1, so buttons needs at least nine entries and each unlocked one needs at least two
    /// children.
    /// </summary>
    private void lockUnlock()
    {
        for (int i = 0; i < levelLocks.Length; i++)
        {
            int num = levelLocks[i];
            if (num == 0)
            {
                Debug.Log("value of num is now  " + num);
                buttons[i].transform.GetComponent<Button>().interactable = false;
            }
            else
            {
            Destroy(buttons[i].transform.GetChild(1).gameObject);
            }
        }
    }

    /// <summary>
    /// GameManager's switches handle indexes 0 to 9, so objectives, stars and cash apply only for
    /// values in that range.
    /// </summary>
    public void startLevel(int levelNumber)
    {
        PlayerPositionManager.currentLevel = levelNumber;
        Application.LoadLevel("loading");
    }

    public void backToMain()
    {
        Application.LoadLevel("startMenu");
    }

    void gettingStarValues()
    {
        levelOneStars = PlayerPrefs.GetInt("levelOneStars");
        Debug.Log(levelOneStars+" This is we get from Prefs for stars");
        levelTwoStars = PlayerPrefs.GetInt("levelTwoStars");
        levelThreeStars = PlayerPrefs.GetInt("levelThreeStars");
        levelFourStars = PlayerPrefs.GetInt("levelFourStars");
        levelFiveStars = PlayerPrefs.GetInt("levelFiveStars");
        levelSixStars = PlayerPrefs.GetInt("levelSixStars");
        levelSevenStars = PlayerPrefs.GetInt("levelSevenStars");
        levelEightStars = PlayerPrefs.GetInt("levelEightStars");
        levelNineStars = PlayerPrefs.GetInt("levelNineStars");
        levelTenStars = PlayerPrefs.GetInt("levelTenStars");
    }

    void allLevelStars()
    {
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

    /// <summary>
    /// A number of 0 or less lights nothing; a number larger than the array throws.
    /// </summary>
    public void starRecieved(GameObject[] OnStarsArray , int number)
    {
        for(int i=0; i < number; i++)
        {
            OnStarsArray[i].SetActive(true);
        }
    }

    public void backToShop()
    {
        Application.LoadLevel("evnSelection");
    }

}
