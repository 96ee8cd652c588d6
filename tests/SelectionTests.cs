/*
 * Exercises vehicle selection, the truck shop, the rewarded video, the three level-selection
 * scenes and the loading scene. Cash and unlock flags are seeded in PlayerPrefs before a scene
 * loads, so it shows them as it starts. The tests then call button methods and check shown
 * objects, Button.interactable and saved keys.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : GameTest
{
	static void OnlyShown(string prefix, int number)
	{
		// Requires exactly one of the three numbered objects, the given one, to be present.
		for (int i = 1; i <= 3; i++)
			Assert.Equal(i == number, Shown(prefix + " " + i));
	}

	[Fact]
	public void VehicleSelectionWrapsPicksAndGoesBack()
	{
		Load("vehicleSelection");
		SelectionManager selection = Find<SelectionManager>();
		// Starting on vehicle 1, moveLeft wraps round to 3, and moveRight from 3 wraps back to 1.
		selection.moveLeft();
		OnlyShown("Vehicle", 3);
		OnlyShown("Description", 3);
		selection.moveRight();
		OnlyShown("Vehicle", 1);
		selection.moveRight();
		OnlyShown("Vehicle", 2);
		OnlyShown("Description", 2);
		// Picking truck 2 saves it in the static field and loads environment selection on the next
		// frame.
		selection.vehiclesSelection(2);
		Frame();
		Assert.Equal(2, TruckSwitchManager.SELECTED_TRUCK);
		Assert.Equal("evnSelection", Application.loadedLevelName);
		Load("vehicleSelection");
		Find<SelectionManager>().backToMain();
		Frame();
		Assert.Equal("startMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ShopShowsSavedTrucksAndBuysWithExactCash()
	{
		// 5000 is exactly truck one's price, so buying it leaves 0 cash.
		PlayerPrefs.SetInt("playerCash", 5000);
		PlayerPrefs.SetInt("secondLocked", 1);
		Load("vehicleSelection");
		Assert.Equal("5000", TextOf("Cash"));
		Assert.True(Shown("Buy 1") && Shown("Price 1") && !Shown("Play 1"));
		Assert.True(!Shown("Buy 2") && !Shown("Price 2") && Shown("Play 2"));
		vehicleLockManager shop = Find<vehicleLockManager>();
		shop.unlockVehicleONE();
		Assert.Equal("0", TextOf("Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("playerCash"));
		Assert.Equal(1, PlayerPrefs.GetInt("firstLocked"));
		Assert.True(!Shown("Buy 1") && !Shown("Price 1") && Shown("Play 1"));
		// Truck three costs 15000 against 0 cash, so the out-of-cash panel replaces the truck
		// holder until backToSelection.
		shop.unlockVehicleThird();
		Assert.True(Shown("Out Of Cash") && !Shown("Truck Holder"));
		shop.backToSelection();
		Assert.True(!Shown("Out Of Cash") && Shown("Truck Holder"));
	}

	[Theory]
	[InlineData("unlockVehicleONE", 5000, "firstLocked", 1)]
	[InlineData("unlockVehicleTWO", 10000, "secondLocked", 2)]
	[InlineData("unlockVehicleThird", 15000, "thirdLocked", 3)]
	[InlineData("unlockVehicleForth", 25000, "forthLocked", 4)]
	public void EachTruckCostsItsPrice(string unlock, int price, string flag, int truck)
	{
		// One unit below the price must fail, leaving the flag at 0 and the cash unchanged.
		PlayerPrefs.SetInt("playerCash", price - 1);
		Load("vehicleSelection");
		vehicleLockManager shop = Find<vehicleLockManager>();
		// Reflection calls the unlock method named in the row, since each truck has its own
		// method.
		typeof(vehicleLockManager).GetMethod(unlock).Invoke(shop, null);
		Assert.True(Shown("Out Of Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt(flag));
		Assert.Equal(price - 1, GameManager.PLAYER_CASH);
		shop.backToSelection();
		// The static field is set directly, and the exact-price purchase then succeeds and saves
		// 0, so buying works from PLAYER_CASH.
		GameManager.PLAYER_CASH = price;
		typeof(vehicleLockManager).GetMethod(unlock).Invoke(shop, null);
		Assert.Equal(1, PlayerPrefs.GetInt(flag));
		Assert.Equal(0, PlayerPrefs.GetInt("playerCash"));
		Assert.True(Shown("Play " + truck) && !Shown("Buy " + truck) && !Shown("Out Of Cash"));
	}

	[Fact]
	public void RewardedVideoPaysOnlyWhenTheServiceIsReady()
	{
		PlayerPrefs.SetInt("playerCash", 100);
		Load("vehicleSelection");
		vehicleLockManager shop = Find<vehicleLockManager>();
		// The first call finds the ad service not ready, so it shows No Internet and pays nothing;
		// it does leave Advertisement initialized, so the second call pays 2000, taking 100 to
		// 2100.
		shop.ShowRewardedVideo();
		Assert.True(Shown("No Internet"));
		Assert.True(Advertisement.isInitialized);
		Assert.Equal(100, PlayerPrefs.GetInt("playerCash"));
		shop.hideNoInternet();
		Assert.False(Shown("No Internet"));
		shop.ShowRewardedVideo();
		Assert.True(Shown("Thanks For Watching"));
		Assert.Equal(2100, PlayerPrefs.GetInt("playerCash"));
		Assert.Equal("2100", TextOf("Cash"));
		shop.hideThanksforWatch();
		Assert.False(Shown("Thanks For Watching"));
	}

	[Theory]
	[InlineData("levelSelection", "LevelLockManager", "")]
	[InlineData("levelSelectionWinter", "LevelLockWinter", "Winter")]
	[InlineData("levelSelectionDesert", "LevelLockDesert", "Desert")]
	public void LevelSelectionFollowsSavedLocksAndStars(string scene, string className, string terrain)
	{
		PlayerPrefs.SetInt("levelTwo" + terrain, 1);
		PlayerPrefs.SetInt("levelTen" + terrain, 1);
		PlayerPrefs.SetInt("levelOneStars" + terrain, 2);
		PlayerPrefs.SetInt("levelTenStars" + terrain, 3);
		LoadAfterStartMenu(scene);
		// The counter has moved from 1 to 2 by the time the level selection scene is loaded.
		Assert.Equal(2, Kaizen.AD_COUNTER);
		Assert.True(Obj("Level 2").GetComponent<Button>().interactable);
		Assert.False(Shown("Level 2 Lock"));
		Assert.True(Obj("Level 10").GetComponent<Button>().interactable);
		// Levels 3 to 9 have no unlock key, so they stay locked and show their lock objects.
		for (int level = 3; level <= 9; level++) {
			Assert.False(Obj("Level " + level).GetComponent<Button>().interactable);
			Assert.True(Shown("Level " + level + " Lock"));
		}
		Assert.True(Shown("Level 1 Star 1") && Shown("Level 1 Star 2") && !Shown("Level 1 Star 3"));
		Assert.True(Shown("Level 10 Star 3") && !Shown("Level 2 Star 1"));
		((dynamic)Find(className)).startLevel(9);
		Frame();
		Assert.Equal(9, PlayerPositionManager.currentLevel);
		Assert.Equal("loading", Application.loadedLevelName);
		Load(scene);
		((dynamic)Find(className)).backToShop();
		Frame();
		Assert.Equal("evnSelection", Application.loadedLevelName);
		Load(scene);
		((dynamic)Find(className)).backToMain();
		Frame();
		Assert.Equal("startMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingFollowsProgressAndOpensTheChosenLevel()
	{
		EnvirmentSeletion.SELECTED_LEVEL_NAME = "mainDesert";
		LoadAfterStartMenu("loading");
		// The first frame shows "Loading..."; the next shows the slider at 0.9 and "Almost Ready";
		// the frame after that opens the chosen scene.
		Assert.Equal("Loading...", TextOf("Loading Text"));
		Frame();
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.Equal(0.9f, Obj("Loading Slider").GetComponent<Slider>().value);
		Assert.Equal("Almost Ready", TextOf("Loading Text"));
		Frame();
		Assert.Equal("mainDesert", Application.loadedLevelName);
		NoErrors();
	}
}
