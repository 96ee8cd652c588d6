/*
 * Exercises the menu scenes: the splash timing, the start menu buttons, the music and ads objects
 * that outlive scene loads, the daily bonus kept in PlayerPrefs, and the environment choice.
 * Buttons are called directly. Effects outside the game, such as links, quitting and ad services,
 * are read from the captured console output.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashLoadsTheStartMenuAfterFourSeconds()
	{
		Load("splash");
		Scenes.Wait(3.9f);
		Assert.Equal("splash", Application.loadedLevelName);
		// The splash hands over to the start menu between 3.9 and 4.1 seconds.
		Scenes.Wait(0.2f);
		Assert.Equal("startMenu", Application.loadedLevelName);
	}

	[Fact]
	public void StartMenuButtons()
	{
		// The time scale is set low before the load, so the check below shows the start menu
		// restores it to 1.
		Time.timeScale = 0.01f;
		Load("startMenu");
		Assert.Equal(1, Time.timeScale);
		SocailManager menu = Find<SocailManager>();
		menu.openThisLink("https://example.com/more-games");
		menu.getUserName();
		menu.quitGame();
		Assert.Contains("[OpenURL] https://example.com/more-games", output.ToString());
		Assert.Contains("[Quit]", output.ToString());
		Assert.True(PlayerPrefs.HasKey("playerName"));
		// getUserName stores playerName, and here it stores an empty string.
		Assert.Equal("", PlayerPrefs.GetString("playerName"));
		menu.gotoLevel("vehicleSelection");
		Frame();
		Assert.Equal("vehicleSelection", Application.loadedLevelName);
	}

	[Fact]
	public void OneMusicObjectLastsUntilTheLoadingScene()
	{
		Load("startMenu");
		MusicManager music = Find<MusicManager>();
		Load("vehicleSelection");
		Load("startMenu");
		// Reloading the start menu makes a second music object; the extra frame lets it be
		// removed, leaving only the first one.
		Frame();
		Assert.Equal(new[] { music }, Object.FindObjectsOfType<MusicManager>());
		Load("loading");
		// Loading the "loading" scene destroys the music object.
		Assert.False(music);
	}

	[Fact]
	public void DailyBonusIsShownSavedAndGivenOnceADay()
	{
		PlayerPrefs.SetInt("playerCash", 2500);
		Load("startMenu");
		Assert.Equal("$ 1000", TextOf("Bonus"));
		Assert.Equal(2, PlayerPrefs.GetInt("DailyBounsMultiplyer"));
		Assert.Equal(1, PlayerPrefs.GetInt("isCalledOnec"));
		// The bonus is paid at once: 2500 plus 1000 gives 3500, and the stored multiplier moves to
		// 2.
		Assert.Equal(3500, PlayerPrefs.GetInt("playerCash"));
		Find<DailyBounsManager>().hideDailyBounsUI();
		Assert.False(Shown("Daily Bonus"));
		Load("vehicleSelection");
		Assert.Equal("3500", TextOf("Cash"));
		Load("startMenu");
		Assert.False(Shown("Daily Bonus"));
		Assert.Equal(3500, PlayerPrefs.GetInt("playerCash"));
		// Moving the saved first day back by one makes the next load count as a new day, so the
		// bonus becomes 1000 times the stored 2.
		PlayerPrefs.SetString("firstDay", System.Convert.ToDateTime(PlayerPrefs.GetString("firstDay")).AddDays(-1).ToString());
		Load("startMenu");
		Assert.Equal("$ 2000", TextOf("Bonus"));
	}

	[Fact]
	public void StoredMultiplierSetsTheBonus()
	{
		PlayerPrefs.SetInt("DailyBounsMultiplyer", 3);
		Load("startMenu");
		// The bonus is 1000 times the stored multiplier, which then goes up by one; PLAYER_CASH
		// goes from 0 to 3000.
		Assert.Equal("$ 3000", TextOf("Bonus"));
		Assert.Equal(4, PlayerPrefs.GetInt("DailyBounsMultiplyer"));
		Assert.Equal(3000, GameManager.PLAYER_CASH);
	}

	[Fact]
	public void AdsStartOnceAndShowTheBanner()
	{
		Load("startMenu");
		Kaizen ads = Kaizen.Ads;
		Assert.Contains("[Unity Ads] initialized with game ID example-unity-game", output.ToString());
		ads.showBannerNow();
		Assert.Contains("[AdMob] banner example-banner shown", output.ToString());
		Load("vehicleSelection");
		Load("startMenu");
		// After leaving and reloading the start menu, only the first ads object remains, and it is
		// still Kaizen.Ads.
		Assert.Equal(new[] { ads }, Object.FindObjectsOfType<Kaizen>());
		Assert.Same(ads, Kaizen.Ads);
	}

	/// <summary>1: video, 2: interstitial if loaded, else a fresh load, 3: nothing; showing uses the interstitial up.</summary>
	[Fact]
	public void AdRotationStepsThroughVideoInterstitialAndRest()
	{
		Load("startMenu");
		// Across eight calls, the counter steps 1, 2, 3, 1, 2, 3, 1, 2 and ends at 3. The fifth
		// call finds the interstitial already used, so it only loads a fresh one, and the eighth
		// call shows that one.
		Kaizen.Ads.ShowAds();
		Assert.Equal(1, Count("video shown"));
		Kaizen.Ads.ShowAds();
		Assert.Equal(1, Count("interstitial example-interstitial shown"));
		Kaizen.Ads.ShowAds();
		Kaizen.Ads.ShowAds();
		Assert.Equal(2, Count("video shown"));
		Kaizen.Ads.ShowAds();
		Assert.Equal(1, Count("interstitial example-interstitial shown"));
		Kaizen.Ads.ShowAds();
		Kaizen.Ads.ShowAds();
		Kaizen.Ads.ShowAds();
		Assert.Equal(3, Count("video shown"));
		Assert.Equal(2, Count("interstitial example-interstitial shown"));
		Assert.Equal(3, Kaizen.AD_COUNTER);
	}

	[Fact]
	public void EnvironmentSelectionRemembersTheLevelSceneAndLoadsTheNext()
	{
		Load("evnSelection");
		EnvirmentSeletion choice = Find<EnvirmentSeletion>();
		choice.loadingLevel("mainWinter");
		choice.gotoLevel("levelSelectionWinter");
		Assert.Equal("mainWinter", EnvirmentSeletion.SELECTED_LEVEL_NAME);
		// The choice is stored at once, but the scene changes only on the next frame.
		Assert.Equal("evnSelection", Application.loadedLevelName);
		Frame();
		Assert.Equal("levelSelectionWinter", Application.loadedLevelName);
	}
}
