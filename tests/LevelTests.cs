/*
 * Plays levels through GameManager and its helpers. StartLevel writes the level index and loads
 * the scene after the start menu. The tests then call the game's methods, move the player or wait,
 * and assert on shown objects, UI text, Time.timeScale, saved PlayerPrefs keys and the static ad
 * counter. That counter starts at 1 in each test, so a later 2 or 3 shows how often an event moved
 * it on.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>Opens the level scene at that index after the start menu, which brings the ads object.</summary>
	static GameManager StartLevel(int index, string scene = "mainOffroad")
	{
		// Written before the load, so the scene starts on that level; index 2 shows the objective
		// for "Level 3".
		PlayerPositionManager.currentLevel = index;
		LoadAfterStartMenu(scene);
		return Find<GameManager>();
	}

	static GameObject Player => GameObject.FindGameObjectWithTag("Player");

	[Fact]
	public void LevelFlowFromObjectiveToCompletion()
	{
		GameManager game = StartLevel(2);
		Assert.Equal("Level 3: Drive through every checkpoint", TextOf("Objective Text"));
		Scenes.Wait(1);
		// Before readForGame the timer text stays empty, even after a full second has passed.
		Assert.Equal("", TextOf("Time"));
		game.readForGame();
		Frame();
		Assert.False(Shown("Objective"));
		// One frame after readForGame, the clock shows 00:02:59 for index 2.
		Assert.Equal("00:02:59", TextOf("Time"));
		game.pauseGame();
		Assert.True(Shown("Pause Menu") && TimeManager.isTimerPaused);
		Assert.Equal(0.01f, Time.timeScale);
		game.resumeGame();
		Assert.True(!Shown("Pause Menu") && !TimeManager.isTimerPaused);
		Assert.Equal(1, Time.timeScale);
		GameManager.PLAYER_CASH = 2500;
		game.levelComplete();
		Assert.True(Shown("Level Complete") && Shown("Star 1") && Shown("Star 2") && Shown("Star 3"));
		// 5500 is the 2500 already held plus the 3000 that index 2 earns, the same amount the
		// theory below shows from zero cash.
		Assert.Equal("Cash Earned 5500", TextOf("Cash Earned"));
		Assert.Equal(5500, PlayerPrefs.GetInt("playerCash"));
		Assert.Equal(3, PlayerPrefs.GetInt("levelThreeStars"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelFour"));
		Assert.Equal(2, Kaizen.AD_COUNTER);
		game.nextLevel();
		Frame();
		Assert.Equal(3, PlayerPositionManager.currentLevel);
		Assert.Equal("loading", Application.loadedLevelName);
		// Calling nextLevel on the last index, 9, wraps the level back to 0 instead of going to
		// 10.
		StartLevel(9).nextLevel();
		Assert.Equal(0, PlayerPositionManager.currentLevel);
	}

	[Fact]
	public void TimesUpFailureRestartAndLeaving()
	{
		GameManager game = StartLevel(0);
		game.timesUpNow();
		Assert.True(Shown("Times Up"));
		Assert.Equal(0.01f, Time.timeScale);
		game.levelFailed();
		Assert.True(Shown("Level Failed"));
		// The counter went from 1 to 3 across times-up and failure.
		Assert.Equal(3, Kaizen.AD_COUNTER);
		game.restartGame();
		Frame();
		Assert.Equal("loading", Application.loadedLevelName);
		Load("mainOffroad");
		// Reloading the level after the restart's loading scene puts the time scale back to 1,
		// undoing the 0.01 set at times-up.
		Assert.Equal(1, Time.timeScale);
		Find<GameManager>().backToMain();
		Frame();
		Assert.Equal("startMenu", Application.loadedLevelName);
		// Going back to the main menu leaves the counter at 1 again.
		Assert.Equal(1, Kaizen.AD_COUNTER);
	}

	[Fact]
	public void OpponentSlowsTheGameOnlyBeforeTheFinishAndSoundsPlay()
	{
		GameManager game = StartLevel(0);
		Assert.Equal("Background Music", game.mAudioSource.clip.name);
		game.oppnentWon();
		Assert.Equal(0.3f, Time.timeScale);
		game.levelComplete();
		// The time scale is reset by hand, so the second oppnentWon call starts from a known
		// value; after levelComplete, that call must leave it at 1.
		Time.timeScale = 1;
		game.oppnentWon();
		Assert.Equal(1, Time.timeScale);
		game.playLevelCompleteSounds();
		Assert.Equal("Level Complete", game.mAudioSource.clip.name);
	}

	/// <summary>
	/// Rewards rise by 1000 per index up to 8000, then by 2000. From index 7 on, the text reads
	/// "Total Cash" with no space instead of "Cash Earned", and index 9 unlocks nothing.
	/// </summary>
	[Theory]
	[InlineData("mainOffroad", 0, "Cash Earned 1000", "levelOneStars", "levelTwo")]
	[InlineData("mainWinter", 1, "Cash Earned 2000", "levelTwoStarsWinter", "levelThereWinter")]
	[InlineData("mainDesert", 2, "Cash Earned 3000", "levelThreeStarsDesert", "levelFourDesert")]
	[InlineData("mainOffroad", 3, "Cash Earned 4000", "levelFourStars", "levelFive")]
	[InlineData("mainWinter", 4, "Cash Earned 5000", "levelFiveStarsWinter", "levelSixWinter")]
	[InlineData("mainDesert", 5, "Cash Earned 6000", "levelSixStarsDesert", "levelSevenDesert")]
	[InlineData("mainOffroad", 6, "Cash Earned 7000", "levelSevenStars", "levelEight")]
	[InlineData("mainWinter", 7, "Total Cash8000", "levelEightStarsWinter", "levelNineWinter")]
	[InlineData("mainDesert", 8, "Total Cash10000", "levelNineStarsDesert", "levelTenDesert")]
	[InlineData("mainOffroad", 9, "Total Cash12000", "levelTenStars", null)]
	public void EachIndexHasItsRewardTextAndTerrainKeys(string scene, int index, string cashText, string starsKey, string unlockKey)
	{
		GameManager game = StartLevel(index, scene);
		// Cash is cleared after the load, so the shown amount is only the level's reward.
		GameManager.PLAYER_CASH = 0;
		game.levelComplete();
		Assert.Equal(cashText, TextOf("Cash Earned"));
		Assert.Equal(3, PlayerPrefs.GetInt(starsKey));
		if (unlockKey != null)
			Assert.Equal(1, PlayerPrefs.GetInt(unlockKey));
		// Walks all 27 unlock key names, nine levels by three terrains, and requires that only the
		// expected key exists; for index 9, none may exist.
		foreach (string level in new[] { "Two", "There", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" })
			foreach (string terrain in new[] { "", "Winter", "Desert" })
				Assert.Equal(unlockKey == "level" + level + terrain, PlayerPrefs.HasKey("level" + level + terrain));
	}

	[Fact]
	public void TimerCountsDownWhileRunningAndTimesUpOnce()
	{
		GameManager game = StartLevel(0);
		game.readForGame();
		Scenes.Wait(44.5f);
		// 44.5 seconds after readForGame, the clock reads 00:01:15.
		Assert.Equal("00:01:15", TextOf("Time"));
		game.pauseGame();
		Scenes.Wait(5);
		// Five seconds spent paused leave the text unchanged, so the countdown stops while paused.
		Assert.Equal("00:01:15", TextOf("Time"));
		game.resumeGame();
		Scenes.Wait(75.4f);
		// The clock runs out near the end of the 75.4-second wait, and up to ten more frames allow
		// for whichever frame it crosses zero.
		for (int i = 0; i < 10 && !Shown("Times Up"); i++)
			Frame();
		Assert.Equal("Time's UP", TextOf("Time"));
		Assert.False(Shown("Level Complete"));
		// Three more seconds show the time-up runs only once: the text stays the same and the
		// counter has moved only to 2.
		Scenes.Wait(3);
		Assert.Equal("Time's UP", TextOf("Time"));
		Assert.Equal(2, Kaizen.AD_COUNTER);
	}

	[Fact]
	public void LevelFiveCompletesWhenTheTimeRunsOut()
	{
		GameManager game = StartLevel(4);
		game.readForGame();
		// Index 4 ends when its timer runs out. After 61 seconds it shows Level Complete with one
		// star instead of Times Up.
		Scenes.Wait(61);
		Assert.True(Shown("Level Complete") && Shown("Star 1") && !Shown("Star 2"));
		Assert.False(Shown("Times Up"));
		Scenes.Wait(3);
		Assert.Equal("Time's UP", TextOf("Time"));
		Assert.Equal(2, Kaizen.AD_COUNTER);
		Assert.Equal(6000, PlayerPrefs.GetInt("playerCash"));
	}

	[Fact]
	public void StarsFollowTheTimeLeftAndCashIsSaved()
	{
		TimeManager timer = StartLevel(0).mTimeManager;
		int[] stars = new int[4];
		// 60.01 gives 3 stars, 60 gives 2, 20.01 gives 2 and 20 gives 1. So more than 60 seconds
		// left earns three stars and more than 20 earns two.
		float[] left = { 60.01f, 60, 20.01f, 20 };
		for (int i = 0; i < 4; i++) {
			TimeManager.maxTime = left[i];
			stars[i] = timer.givingStars();
		}
		Assert.Equal(new[] { 3, 2, 2, 1 }, stars);
		GameManager.PLAYER_CASH = 700;
		// The 700 held plus 300 is saved as 1000.
		timer.updatePlayerCash(300);
		Assert.Equal(1000, PlayerPrefs.GetInt("playerCash"));
	}

	[Fact]
	public void PlayerIsPlacedOnTheLevelsMarker()
	{
		StartLevel(1);
		PlayerPositionManager placement = Find<PlayerPositionManager>();
		for (int i = 0; i < 10; i++)
			Assert.Equal(i == 1, placement.levelItems[i] != null);
		Assert.True(Shown("Block Out"));
		Scenes.Wait(0.25f);
		Assert.False(Shown("Block Out"));
		// The holder is moved to level 1's marker at (1000, 0, 0), and only that level's start
		// point stays shown.
		Assert.Equal(new Vector3(1000, 0, 0), placement.playerHolder.transform.position);
		Assert.True(Shown("Start Point 2") && !Shown("Start Point 1") && !Shown("Start Point 3"));
	}

	[Fact]
	public void SelectedTruckPowerAndControls()
	{
		TruckSwitchManager.SELECTED_TRUCK = 1;
		StartLevel(0);
		TruckSwitchManager trucks = Find<TruckSwitchManager>();
		// With truck 1 selected, p1 and p3 are cleared and only p2, shown as "Truck 2", remains;
		// the camera follows it.
		Assert.True(trucks.p1 == null && trucks.p3 == null && Shown("Truck 2"));
		Assert.Same(trucks.p2.transform, Find<RCC_Camera>().playerCar);
		RCC_CarControllerV3 car = trucks.p2.GetComponent<RCC_CarControllerV3>();
		// changePower alternates. The first call sets AWD with 5500 torque and 11000 max RPM and
		// shows "4x4"; the second returns to RWD with 2500 and 7000 and shows "6x6".
		trucks.changePower();
		Assert.Equal(RCC_CarControllerV3.WheelType.AWD, car._wheelTypeChoise);
		Assert.Equal(new[] { 5500f, 11000f }, new[] { car.engineTorque, car.maxEngineRPM });
		Assert.True(!Shown("6x6") && Shown("4x4"));
		trucks.changePower();
		Assert.Equal(RCC_CarControllerV3.WheelType.RWD, car._wheelTypeChoise);
		Assert.Equal(new[] { 2500f, 7000f }, new[] { car.engineTorque, car.maxEngineRPM });
		Assert.True(Shown("6x6") && !Shown("4x4"));
		RCC_Settings settings = trucks.mCarController;
		// Each control mode sets both steering flags and swaps the shown buttons; toggleControls
		// then flips between steering wheel and arrow buttons.
		trucks.useStreeingNow();
		Assert.True(settings.useSteeringWheelForSteering && !settings.useAccelerometerForSteering);
		Assert.True(Shown("Tilt") && !Shown("Steering Wheel") && !Shown("Arrow Buttons"));
		trucks.useTiltNow();
		Assert.True(!settings.useSteeringWheelForSteering && settings.useAccelerometerForSteering);
		Assert.True(Shown("Arrow Buttons") && !Shown("Tilt"));
		trucks.useBTNnow();
		Assert.True(!settings.useSteeringWheelForSteering && !settings.useAccelerometerForSteering);
		Assert.True(Shown("Steering Wheel") && !Shown("Arrow Buttons"));
		trucks.toggleControls();
		Assert.True(!Shown("Steering Wheel") && Shown("Arrow Buttons"));
		trucks.toggleControls();
		Assert.True(Shown("Steering Wheel") && !Shown("Arrow Buttons"));
	}

	[Fact]
	public void ChaseWarnsThenFailsOnce()
	{
		StartLevel(1);
		Scenes.Wait(1.5f);
		Assert.True(Shown("Distance UI"));
		Assert.Equal("", TextOf("Distance"));
		Scenes.Wait(1);
		// "Distance 50" appears 2.5 seconds in; the text was still empty at 1.5 seconds.
		Assert.Equal("Distance 50", TextOf("Distance"));
		Player.transform.position = new Vector3(1000, 0, -120);
		Frame();
		// 170 is the earlier 50 plus the 120 units the player was moved back along z, which is
		// enough to show the Hurry Up warning.
		Assert.Equal("Distance 170", TextOf("Distance"));
		Assert.True(Shown("Hurry Up"));
		Player.transform.position = new Vector3(1000, 0, -200);
		Frame();
		// Moving further back, to z = -200, fails the level and removes the warning in the same
		// frame.
		Assert.True(Shown("Level Failed") && !Shown("Hurry Up"));
		Scenes.Wait(1);
		// One second later the counter is still 2, so the failure was counted once.
		Assert.Equal(2, Kaizen.AD_COUNTER);
	}

	[Fact]
	public void GiftBoxesDropAndCompleteTheLevelOnce()
	{
		StartLevel(0).readForGame();
		// No gift box exists at 14.8 seconds; one appears by 15.1 seconds, at the dropper's
		// position.
		Scenes.Wait(14.8f);
		Assert.Null(Find<GiftBox>());
		Scenes.Wait(0.3f);
		GiftBox box = Find<GiftBox>();
		Assert.Equal(Obj("Gift Dropper").transform.position, box.transform.position);
		Assert.Equal("0/2", TextOf("Boxes"));
		Touch(box, Player);
		Frame();
		// The touched box is gone after the frame, and the count goes up by one.
		Assert.False(box);
		Assert.Equal("1/2", TextOf("Boxes"));
		Touch(Find<GiftBox>(), Player);
		Frame();
		Assert.Equal("2/2", TextOf("Boxes"));
		Assert.True(Shown("Level Complete"));
		// 110 more seconds pass with no Times Up, and the counter has moved only once, so
		// completing through the boxes stopped the timer.
		Scenes.Wait(110);
		Assert.False(Shown("Times Up"));
		Assert.Equal(2000, PlayerPrefs.GetInt("playerCash"));
		Assert.Equal(2, Kaizen.AD_COUNTER);
	}

	[Fact]
	public void CheckpointOpensTheNextOnlyForThePlayer()
	{
		StartLevel(2);
		CheckPoint first = Find<CheckPoint>();
		// A touch from the checkpoint's own object, rather than the player, leaves checkpoint 1
		// shown and checkpoint 2 hidden.
		Touch(first, first.gameObject);
		Assert.True(Shown("Checkpoint 1") && !Shown("Checkpoint 2"));
		Touch(first, Player);
		Assert.True(!Shown("Checkpoint 1") && Shown("Checkpoint 2"));
		NoErrors();
	}
}
