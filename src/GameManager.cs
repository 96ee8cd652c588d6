/*
 * Runs one race scene's menus, time scale, music and end-of-level rewards. Awake hides every
 * panel, resets Time.timeScale to 1 and fills the objective text for
 * PlayerPositionManager.currentLevel, and Start then shows the objective panel with the timer
 * paused. Each UI state method toggles its panel, Time.timeScale and the static
 * TimeManager.isTimerPaused together. On completion it adds cash, takes a star count from
 * mTimeManager, and writes stars and the next level's unlock flag to PlayerPrefs under keys built
 * from the level index and the loaded scene name. Leaving goes through the "loading" or
 * "startMenu" scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Kaizen instance found in Awake; ShowAds is called on it at time-up, failure, completion and
    /// when going back to the start menu.
    /// </summary>
    private Kaizen ads;

    public GameObject distanceUI, boxCollectUI;



    /// <summary>
    /// Supplies levelObjectives, read by objectiveSetter during Awake, so it must already be
    /// assigned in the scene when Awake runs.
    /// </summary>
    public ZenviNia mGameSim;

    public AudioSource mAudioSource;

    public AudioClip bgMusic, levelCompleteSound;

    /// <summary>
    /// Star count from mTimeManager.givingStars in levelComplete; savingStartToPrefs writes this
    /// field rather than taking a parameter, so it must be set before that call.
    /// </summary>
    int starsRecieved;

    /// <summary>
    /// Star objects lit in array order; showOnStars turns on the first N of them.
    /// </summary>
    public GameObject[] onStars;

    public TimeManager mTimeManager;

    /// <summary>
    /// Set true by levelComplete so that later oppnentWon calls no longer slow the game.
    /// </summary>
    bool isPlayerReached;

    public PlayerPositionManager mPlayerPosManager;

    public Text cashEarn;

    /// <summary>
    /// Static, so the total lives across scene loads; cashEarned adds each level reward to it and
    /// saves it under "playerCash".
    /// </summary>
    public static int PLAYER_CASH;

    /// <summary>
    /// backToMain resets this static to 0 before leaving for the start menu.
    /// </summary>
    public static int isBannerCalled = 0;


    /// <summary>
    /// Panels that Awake hides; each state method below turns one of them on or off.
    /// </summary>
    public GameObject pauseMenu, levelFailedMenu, levelCompleteMenu , timesUp, objectiveMenu;
    public Text objText;

    private void Awake()
    {
        distanceUI.SetActive(false);
        boxCollectUI.SetActive(false);
        // Time.timeScale is global and survives scene loads, so this undoes the 0.01 or 0.3 left
        // by pause, failure or the opponent-won state when the scene comes back through
        // restartGame or nextLevel.
        Time.timeScale = 1;
        pauseMenu.SetActive(false);
        levelFailedMenu.SetActive(false);
        levelCompleteMenu.SetActive(false);
        objectiveMenu.SetActive(false);
        timesUp.SetActive(false);
        isPlayerReached = false;
        // Done in Awake so the text is in place before Start shows the panel; an index outside 0
        // to 9 leaves objText unchanged.
        objectiveSetter(PlayerPositionManager.currentLevel);
        // FindObjectOfType returns null when no active Kaizen exists, and every later ads.ShowAds
        // call would then throw.
        ads = FindObjectOfType<Kaizen>();
    }

    // Use this for initialization
    void Start()
    {
       // Clears any stars left on from the scene setup, then shows the objectives, which keeps the
       // level timer paused until hideObjective or readForGame runs.
       hideOnStars();
       showObjectives();

        // The same AudioSource later plays the level-complete clip, which replaces this music.
        mAudioSource.clip = bgMusic;
        mAudioSource.Play();

    }

    public void showObjectives()
    {
        objectiveMenu.SetActive(true);
        TimeManager.isTimerPaused = true;
    }
    /// <summary>
    /// Sets full speed and then calls hideObjective, which sets it again and unpauses the timer, so
    /// the effect is the same as hideObjective alone.
    /// </summary>
    public void readForGame()
    {
        Time.timeScale = 1;
        hideObjective();
    }

    public void hideObjective()
    {
        objectiveMenu.SetActive(false);
        Time.timeScale = 1;
        TimeManager.isTimerPaused = false;
    }

    /// <summary>
    /// Slows scaled time to 1% instead of stopping it and pauses the timer; resumeGame reverses all
    /// three changes.
    /// </summary>
    public void pauseGame()
    {
        pauseMenu.SetActive(true);
        Time.timeScale = 0.01f;
        TimeManager.isTimerPaused = true;
    }

    public void resumeGame()
    {
        pauseMenu.SetActive(false);
        Time.timeScale = 1;
        TimeManager.isTimerPaused = false;
    }

    /// <summary>
    /// Reloads through the "loading" scene, which loads EnvirmentSeletion.SELECTED_LEVEL_NAME;
    /// currentLevel is untouched, so the same level and objective return.
    /// </summary>
    public void restartGame()
    {
        Application.LoadLevel("loading");
    }
   
   //only for times up 
    public void timesUpNow()
    {
       // Shows the time-up panel, slows time to 1% and stops the timer before ShowAds runs.
       timesUp.SetActive(true);
        Time.timeScale = 0.01f;
        TimeManager.isTimerPaused = true;
        ads.ShowAds();
        
     
    }

    /// <summary>
    /// Unlike timesUpNow, this leaves TimeManager.isTimerPaused as it is; only the panel and the
    /// 0.01 time scale change before ShowAds.
    /// </summary>
    public void levelFailed()
    {
        levelFailedMenu.SetActive(true);
        Time.timeScale = 0.01f;
        ads.ShowAds();
    }

    /// <summary>
    /// Slows play to 30% only while the player has not finished; after levelComplete sets
    /// isPlayerReached, calls have no effect. Time.timeScale stays at 0.3 until another method
    /// resets it.
    /// </summary>
    public void oppnentWon()
    { if (!isPlayerReached)
        {

            Time.timeScale = 0.3f;
        }
            
    }

    /// <summary>
    /// The order matters: cash is added first, isPlayerReached then blocks oppnentWon, the timer is
    /// paused before givingStars is asked for stars, and starsRecieved is set before
    /// savingStartToPrefs reads it. Time.timeScale is not changed here.
    /// </summary>
    public void levelComplete()
    {
        levelCompleteMenu.SetActive(true);
        cashEarned(PlayerPositionManager.currentLevel);
        isPlayerReached = true;
        TimeManager.isTimerPaused = true;
       
        starsRecieved = mTimeManager.givingStars();
        showOnStars(starsRecieved);
        savingStartToPrefs(PlayerPositionManager.currentLevel);
        unlockLevels(PlayerPositionManager.currentLevel);
        ads.ShowAds();
        
    }

    /// <summary>
    /// Replaces the clip on the shared AudioSource, so the background music stops when this plays.
    /// </summary>
    public void playLevelCompleteSounds()
    {
        mAudioSource.clip = levelCompleteSound;
        mAudioSource.Play();
    }
    /// <summary>
    /// Turns on onStars[0] through onStars[number - 1]; 0 or less lights none, and a number above
    /// onStars.Length throws.
    /// </summary>
    void showOnStars(int number)
    {
        for (int i = 0; i < number; i++)
        {
            onStars[i].SetActive(true);
        }
    }
    void hideOnStars()
    {
        for (int i = 0; i < onStars.Length; i++)
        {
            
                onStars[i].SetActive(false);
            
        }
    }

    /// <summary>
    /// Saves starsRecieved under a key made from the level index, from "levelOneStars" at 0 to
    /// "levelTenStars" at 9, plus no suffix for mainOffroad or "Winter" or "Desert" for those
    /// scenes. For example index 2 in mainWinter writes "levelThreeStarsWinter". Any other scene or
    /// an index outside 0 to 9 writes nothing, and an older value is overwritten even when it was
    /// higher.
    /// </summary>
    void savingStartToPrefs(int number) {
        switch (number)
        {
            case 0:
                 if(Application.loadedLevelName=="mainOffroad")
                {
                    PlayerPrefs.SetInt("levelOneStars", starsRecieved);

                }
                else if(Application.loadedLevelName=="mainWinter")
                {
                    PlayerPrefs.SetInt("levelOneStarsWinter", starsRecieved);

                }
                else if(Application.loadedLevelName=="mainDesert")
                {
                    PlayerPrefs.SetInt("levelOneStarsDesert", starsRecieved);
                }
                break;
            case 1:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelTwoStars", starsRecieved);
                }else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelTwoStarsWinter", starsRecieved);
                }else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelTwoStarsDesert", starsRecieved);
                }
                break;
            case 2:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelThreeStars", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelThreeStarsWinter", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelThreeStarsDesert", starsRecieved);
                }
                break;
            case 3:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelFourStars", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelFourStarsWinter", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelFourStarsDesert", starsRecieved);
                }
                break;
            case 4:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelFiveStars", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelFiveStarsWinter", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelFiveStarsDesert", starsRecieved);
                }
                break;
            case 5:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelSixStars", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelSixStarsWinter", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelSixStarsDesert", starsRecieved);
                }
                break;
            case 6:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelSevenStars", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelSevenStarsWinter", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelSevenStarsDesert", starsRecieved);
                }
                break;
            case 7:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelEightStars", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelEightStarsWinter", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelEightStarsDesert", starsRecieved);
                }
                break;
            case 8:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelNineStars", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelNineStarsWinter", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelNineStarsDesert", starsRecieved);
                }
                break;
            case 9:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelTenStars", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelTenStarsWinter", starsRecieved);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelTenStarsDesert", starsRecieved);
                }
                break;
        }
    }
    /// <summary>
    /// Each case copies levelObjectives at the same index, so the array needs an entry at every
    /// index that can be played; other indexes keep whatever objText already held.
    /// </summary>
    void objectiveSetter(int number)
    {
        switch (number)
        {
            case 0:
                objText.text = mGameSim.levelObjectives[0];
                break;
            case 1:
                objText.text = mGameSim.levelObjectives[1];
                break;
            case 2:
                objText.text = mGameSim.levelObjectives[2];
                break;
            case 3:
                objText.text = mGameSim.levelObjectives[3];
                break;
            case 4:
                objText.text = mGameSim.levelObjectives[4];
                break;
            case 5:
                objText.text = mGameSim.levelObjectives[5];
                break;
            case 6:
                objText.text = mGameSim.levelObjectives[6];
                break;
            case 7:
                objText.text = mGameSim.levelObjectives[7];
                break;
            case 8:
                objText.text = mGameSim.levelObjectives[8];
                break;
            case 9:
                objText.text = mGameSim.levelObjectives[9];
                break;
        }
    }
    /// <summary>
    /// Sets the flag of the level after the finished one to 1, with the same scene suffixes as
    /// savingStartToPrefs; for example index 3 in mainDesert sets "levelFiveDesert". Index 9 has no
    /// case, so finishing the last level unlocks nothing. LevelLockManager reads these same key
    /// strings, including "levelThere", so spellings must stay in step on both sides.
    /// </summary>
    void unlockLevels(int number) {
        switch (number)
        {
            case 0:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelTwo",1);

                }else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelTwoWinter", 1);

                }else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelTwoDesert", 1);
                }
                break;
            case 1:
                if (Application.loadedLevelName == "mainOffroad")
            {
                PlayerPrefs.SetInt("levelThere", 1);
            }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelThereWinter", 1);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelThereDesert", 1);
                }
                break;
            case 2:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelFour", 1);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelFourWinter", 1);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelFourDesert", 1);
                }
                break;
            case 3:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelFive", 1);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelFiveWinter", 1);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelFiveDesert", 1);
                }
                break;
            case 4:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelSix", 1);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelSixWinter", 1);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelSixDesert", 1);
                }
                break;
            case 5:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelSeven", 1);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelSevenWinter", 1);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelSevenDesert", 1);
                }
                break;
            case 6:
                if (Application.loadedLevelName == "mainOffroad")
            {
                PlayerPrefs.SetInt("levelEight", 1);
            }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelEightWinter", 1);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelEightDesert", 1);
                }
                break;
            case 7:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelNine", 1);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelNineWinter", 1);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelNineDesert", 1);
                }
                break;
            case 8:
                if (Application.loadedLevelName == "mainOffroad")
                {
                    PlayerPrefs.SetInt("levelTen", 1);
                }
                else if (Application.loadedLevelName == "mainWinter")
                {
                    PlayerPrefs.SetInt("levelTenWinter", 1);
                }
                else if (Application.loadedLevelName == "mainDesert")
                {
                    PlayerPrefs.SetInt("levelTenDesert", 1);
                }
                break; 
        }
    }

    /// <summary>
    /// Adds a reward that grows with the index (1000 times index plus one up to index 6, then 8000,
    /// 10000 and 12000) to PLAYER_CASH, shows the new total rather than the reward, and saves it.
    /// Example: PLAYER_CASH at 500 on index 1 becomes 2500, and the text reads "Cash Earned 2500".
    /// Indexes outside 0 to 9 change nothing.
    /// </summary>
    void cashEarned(int number)
    {
        switch (number)
        {
            case 0:
                cashEarn.text ="Cash Earned "+ (PLAYER_CASH = PLAYER_CASH + 1000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 1:
                cashEarn.text = "Cash Earned " + (PLAYER_CASH = PLAYER_CASH + 2000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 2:
                cashEarn.text = "Cash Earned " + (PLAYER_CASH = PLAYER_CASH + 3000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 3:
                cashEarn.text = "Cash Earned " + (PLAYER_CASH = PLAYER_CASH + 4000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 4:
                cashEarn.text = "Cash Earned " + (PLAYER_CASH = PLAYER_CASH + 5000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 5:
                cashEarn.text = "Cash Earned " + (PLAYER_CASH = PLAYER_CASH + 6000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 6:
                cashEarn.text = "Cash Earned " + (PLAYER_CASH = PLAYER_CASH + 7000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 7:
                // Indexes 7 to 9 label the total with "Total Cash" instead of "Cash Earned".
                cashEarn.text = "Total Cash" + (PLAYER_CASH = PLAYER_CASH + 8000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 8:
                cashEarn.text = "Total Cash" + (PLAYER_CASH = PLAYER_CASH + 10000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
            case 9:
                cashEarn.text = "Total Cash" + (PLAYER_CASH = PLAYER_CASH + 12000);
                PlayerPrefs.SetInt("playerCash", PLAYER_CASH);
                break;
        }
    }

    /// <summary>
    /// Closes the completion panel, restores full speed and reloads through "loading" with the next
    /// index. This runs whether or not unlockLevels set a flag, so it also moves on from index 9.
    /// </summary>
    public void nextLevel()
    {
        mTimeManager.setPlayerCash();

        levelCompleteMenu.SetActive(false);
        Time.timeScale = 1;
        // After the last index, 9, the next level is the first one again.
        PlayerPositionManager.currentLevel=(PlayerPositionManager.currentLevel+1) % 10;
        Application.LoadLevel("loading");
    }

    /// <summary>
    /// Clears isBannerCalled, requests the start menu scene and then calls ShowAds, which still
    /// runs because the method carries on after the load request returns.
    /// </summary>
    public void backToMain()
    {

        isBannerCalled = 0;
        Application.LoadLevel("startMenu");
        ads.ShowAds();
    }
}
