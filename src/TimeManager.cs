/*
 * Counts down a per-level time limit, looked up by the level index held in a static field
 * elsewhere, and shows it as hours:minutes:seconds while the static pause flag is false. On
 * reaching zero it reports once to the game manager, as a completion on level 4 and as time-up on
 * other levels. The time left then sets a star rating.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TimeManager : MonoBehaviour {


	bool isCalledOnce;
	public static bool isTimerPaused = true;

	public static float maxTime = 120;

	float levelTime;

	public ZenviNia mGameSim;


	void Awake() { 

		maxTime = mGameSim.levelTimes [PlayerPositionManager.currentLevel];
		levelTime = maxTime;
	}


	// Use this for initialization
	void Start () {
		
		isCalledOnce = false;
	}

	public GameManager mGameManager;


	public Text timeText;

	public void updatePlayerCash(int cashEarnd)
	{

		GameManager.PLAYER_CASH = GameManager.PLAYER_CASH + cashEarnd;

		PlayerPrefs.SetInt ("playerCash", GameManager.PLAYER_CASH);

	}


	public void setPlayerCash()
	{


	}

	// Update is called once per frame
	void Update () {
	
		if (isTimerPaused == false) {
			
			maxTime = maxTime - Time.deltaTime;

			timeText.text = timeFormater (maxTime);

			if (maxTime <= 0 && isCalledOnce == false) {

				if (PlayerPositionManager.currentLevel == 4) {

					mGameManager.levelComplete ();


				} else {



					mGameManager.timesUpNow ();


				}

				timeText.text = "Time's UP";

				isCalledOnce = true;

			}

		}

	}



	public int givingStars()
	{
	
		int stars = 0;

		// With a 120 second limit, 70 seconds left gives 3 stars, 40 gives 2 and 15 gives 1.
		if (maxTime > levelTime / 2) {

			stars = 3;

			
		} else if (maxTime <= levelTime/2 && maxTime > 20) {

			stars = 2;


		} else {


			stars = 1;


		}


		return stars;

	}

	string timeFormater(float time)
	{

		TimeSpan convertedTime = TimeSpan.FromSeconds (time);


		 return string.Format ("{0:D2}:{1:D2}:{2:D2}", convertedTime.Hours, convertedTime.Minutes, convertedTime.Seconds);

	}

}
