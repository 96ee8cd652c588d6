// Does Unity's part for the example and the tests: the build list, with a builder for each scene
// that makes the objects and field values the scripts look up or use, and the frames (1/30 s).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Water;

/// <summary>
/// Each builder runs inside EngineHost.LoadScene while building is true, so every GameObject it
/// makes joins the scene; Awake runs only after the whole builder returns, so every field set here
/// is in place before any script wakes.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// One frame is 1/30 s, so Wait(1) runs 30 frames and Time.time grows by FrameTime times
	/// Time.timeScale per frame.
	/// </summary>
	public const float FrameTime = 1f / 30;

	/// <summary>
	/// Gives the word part of field names: level 1 uses numbers[0] and sets OnStarsLevelOne, level
	/// 10 sets OnStarsLevelTen.
	/// </summary>
	static readonly string[] numbers = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };

	/// <summary>
	/// Handed to each gift dropper; Instantiate copies it with its components, and the copies have
	/// their awoken and started flags reset.
	/// </summary>
	static GameObject giftBoxPrefab;

	/// <summary>Starts a fresh run with the build list; the gift box prefab is made outside any scene.</summary>
	public static void Boot()
	{
		// Made before any scene is built, while building is false, so it never joins the live
		// list; EngineHost.Boot's clean-up therefore leaves it alone, and each Boot replaces it
		// with a new one.
		giftBoxPrefab = new GameObject("GiftBox");
		giftBoxPrefab.AddComponent<GiftBox>();
		giftBoxPrefab.AddComponent<Collider>();
		// The position in this list is Application.loadedLevel (splash is 0, mainDesert 10), and
		// names are matched ignoring case; the second demo scene builds nothing.
		EngineHost.Boot(
			Scene("splash", () => Script<SplashManager>("SplashManager")),
			Scene("startMenu", StartMenu),
			Scene("vehicleSelection", VehicleSelection),
			Scene("evnSelection", () => Script<EnvirmentSeletion>("EnvirmentSeletion")),
			Scene("levelSelection", LevelSelection<LevelLockManager>),
			Scene("levelSelectionWinter", LevelSelection<LevelLockWinter>),
			Scene("levelSelectionDesert", LevelSelection<LevelLockDesert>),
			Scene("loading", Loading),
			Scene("mainOffroad", Level),
			Scene("mainWinter", Level),
			Scene("mainDesert", Level),
			Scene("GA FREE - Demo00 (960x600px)", GuiDemo),
			Scene("GA FREE - Demo01 (960x600px)", () => { }));
	}

	/// <summary>Runs frames for that many seconds of real time, at least one.</summary>
	public static void Wait(float seconds)
	{
		// Rounds to whole frames with a floor of one: 0.5 s gives 15 frames, while 0, 0.01 or a
		// negative time gives 1.
		for (int i = Math.Max(1, (int)Math.Round(seconds / FrameTime)); i > 0; i--)
			EngineHost.RunFrame(FrameTime);
	}

	/// <summary>
	/// The builder is stored, not run, and it runs again on each load of that scene, so a reload
	/// makes fresh objects.
	/// </summary>
	static KeyValuePair<string, Action> Scene(string name, Action build) => new KeyValuePair<string, Action>(name, build);

	/// <summary>
	/// The parent is set while the object is still at the origin, and setting a parent keeps the
	/// world position, so callers set positions after parenting. SetActive here never wakes, since
	/// building is true; an inactive object is skipped by Wake and only wakes when later set
	/// active.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The Image makes PrintScreen list the object.
	/// </summary>
	static GameObject Panel(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		go.AddComponent<Image>();
		return go;
	}

	static Text Label(string name, string text, GameObject parent = null)
	{
		Text label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Btn(string name, GameObject parent = null)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<Button>();
		return go;
	}

	/// <summary>
	/// Used for objects that carry one script and no UI.
	/// </summary>
	static T Script<T>(string name) where T : Component, new() => Obj(name).AddComponent<T>();

	/// <summary>
	/// Reflection on a public field found by name, used for numbered fields such as buyBTN3; a name
	/// with no such public field makes GetField return null and the call throw.
	/// </summary>
	static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);

	static void StartMenu()
	{
		Script<SocailManager>("SocailManager");
		Script<MusicManager>("Music");
		DailyBounsManager daily = Script<DailyBounsManager>("DailyBounsManager");
		// The label is a child of the panel, so hiding the panel hides it too, through
		// activeInHierarchy.
		daily.DailyBounsUI = Panel("Daily Bonus");
		daily.bounsText = Label("Bonus", "", daily.DailyBounsUI);
		Kaizen ads = Script<Kaizen>("Kaizen");
		ads.unityGameID = "example-unity-game";
		ads.bannerID = "example-banner";
		ads.intertitalID = "example-interstitial";
	}

	static void VehicleSelection()
	{
		SelectionManager selection = Script<SelectionManager>("SelectionManager");
		selection.vehicles = new GameObject[3];
		selection.descriptions = new GameObject[3];
		string[] about = { "Truck 1: light and quick", "Truck 2: strong on hills", "Truck 3: heavy hauler" };
		for (int i = 0; i < 3; i++) {
			// Only vehicle and description 1 start active; the others are not awoken or found
			// until they are shown.
			selection.vehicles[i] = Obj("Vehicle " + (i + 1), null, i == 0);
			selection.descriptions[i] = Label("Description " + (i + 1), about[i]).gameObject;
			selection.descriptions[i].SetActive(i == 0);
		}
		// Must match a name in the build list.
		selection.levelName = "evnSelection";

		vehicleLockManager shop = Script<vehicleLockManager>("vehicleLockManager");
		shop.plyerCash = Label("Cash", "");
		shop.truckHolder = Panel("Truck Holder");
		shop.outOfCash = Panel("Out Of Cash");
		shop.thanksForWatching = Panel("Thanks For Watching");
		shop.noInternet = Panel("No Internet");
		string[] prices = { "5000", "10000", "15000", "25000" };
		// Fields are numbered 1 to 4 while prices is indexed from 0, so truck 4 costs prices[3],
		// 25000.
		for (int i = 1; i <= 4; i++) {
			Set(shop, "buyBTN" + i, Btn("Buy " + i, shop.truckHolder));
			Set(shop, "playBTN" + i, Btn("Play " + i, shop.truckHolder));
			Set(shop, "priceBTN" + i, Label("Price " + i, prices[i - 1], shop.truckHolder).gameObject);
		}
	}

	/// <summary>Three stars for each of the ten levels, and buttons for levels two to ten, each with a label and a lock.</summary>
	static void LevelSelection<T>() where T : MonoBehaviour, new()
	{
		T levels = Script<T>(typeof(T).Name);
		// Level 1 has no button, so level n goes to index n - 2: level 2 is 0 and level 10 is 8.
		GameObject[] buttons = new GameObject[9];
		for (int level = 1; level <= 10; level++) {
			GameObject[] stars = new GameObject[3];
			for (int s = 0; s < 3; s++)
				stars[s] = Panel("Level " + level + " Star " + (s + 1), null, false);
			Set(levels, "OnStarsLevel" + numbers[level - 1], stars);
			if (level > 1) {
				// Each button gets a child label with its number and a child lock panel.
				GameObject button = buttons[level - 2] = Btn("Level " + level);
				Label("Level " + level + " Label", "" + level, button);
				Panel("Level " + level + " Lock", button);
			}
		}
		Set(levels, "buttons", buttons);
	}

	static void Loading()
	{
		LoadingManager loading = Script<LoadingManager>("LoadingManager");
		loading.loadingText = Label("Loading Text", "Loading...");
		loading.loadingSlider = Obj("Loading Slider").AddComponent<Slider>();
	}

	/// <summary>
	/// One level scene for each terrain. Level items 0 to 4 are gift boxes, a helicopter chase,
	/// checkpoints, a horse and lasting out the time; 5 to 9 repeat them.
	/// </summary>
	static void Level()
	{
		ZenviNia sim = Script<ZenviNia>("ZenviNia");
		string[] goals = { "Collect the gift boxes", "Follow the helicopter", "Drive through every checkpoint", "Follow the horse", "Keep driving until the time runs out" };
		// The objective cycles with i % 5: index 7 gives "Level 8: Drive through every
		// checkpoint".
		sim.levelObjectives = Enumerable.Range(0, 10).Select(i => "Level " + (i + 1) + ": " + goals[i % 5]).ToArray();
		sim.levelTimes = new float[] { 120, 150, 180, 150, 60, 150, 180, 210, 180, 90 };

		GameManager game = Script<GameManager>("GameManager");
		TimeManager timer = Script<TimeManager>("TimeManager");
		PlayerPositionManager placement = Script<PlayerPositionManager>("PlayerPositionManager");
		// The needle is made before the trucks are switched on, so it starts with no truck.
		GameObject needle = Panel("RPM Needle");
		needle.AddComponent<NeedleColorManager>();
		TruckSwitchManager trucks = Script<TruckSwitchManager>("TruckSwitchManager");

		// The three managers get each other and the shared ZenviNia here, before any of their
		// Awake calls.
		game.mGameSim = timer.mGameSim = sim;
		game.mTimeManager = timer;
		game.mPlayerPosManager = placement;
		timer.mGameManager = placement.mGameManager = game;
		game.mAudioSource = game.gameObject.AddComponent<AudioSource>();
		game.bgMusic = new AudioClip { name = "Background Music" };
		game.levelCompleteSound = new AudioClip { name = "Level Complete" };
		timer.timeText = Label("Time", "");
		game.objectiveMenu = Panel("Objective");
		game.objText = Label("Objective Text", "", game.objectiveMenu);
		game.pauseMenu = Panel("Pause Menu");
		game.levelFailedMenu = Panel("Level Failed");
		game.timesUp = Panel("Times Up");
		game.levelCompleteMenu = Panel("Level Complete");
		game.cashEarn = Label("Cash Earned", "", game.levelCompleteMenu);
		// The cash label and the three stars are children of the level-complete menu, so they show
		// only while it is active.
		game.onStars = Enumerable.Range(1, 3).Select(s => Panel("Star " + s, game.levelCompleteMenu)).ToArray();
		game.distanceUI = Panel("Distance UI");
		Text distance = Label("Distance", "", game.distanceUI);
		GameObject hurryUp = Label("Hurry Up", "Hurry up!", game.distanceUI).gameObject;
		game.boxCollectUI = Panel("Box Counter");
		Text counter = Label("Boxes", "", game.boxCollectUI);

		placement.playerHolder = Obj("Player Holder");
		placement.blockOut = Panel("Block Out");
		placement.playerPositions = new GameObject[10];
		placement.levelItems = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// Starts are 1000 apart on x: index 3 starts at (3000, 0, 0).
			Vector3 start = new Vector3(i * 1000, 0, 0);
			placement.playerPositions[i] = Obj("Start Point " + (i + 1));
			placement.playerPositions[i].transform.position = start;
			GameObject item = placement.levelItems[i] = Obj("Level Item " + (i + 1));
			// Indices 4 and 9 match no case, so their items stay empty.
			switch (i % 5) {
			case 0:
				PackCollectManager pack = item.AddComponent<PackCollectManager>();
				pack.MAX_BOX = 2;
				pack.counterText = counter;
				GameObject dropper = Obj("Gift Dropper", item);
				// Ten up and forty ahead of the start: index 5 puts it at (5000, 10, 40).
				dropper.transform.position = start + new Vector3(0, 10, 40);
				dropper.AddComponent<DropManager>().GiftBox = giftBoxPrefab;
				break;
			case 1:
				DistanceManager chase = item.AddComponent<DistanceManager>();
				chase.Halicoper = Obj("Helicopter", item);
				chase.Halicoper.transform.position = start + new Vector3(0, 0, 50);
				chase.Halicoper.AddComponent<Collider>();
				chase.uiForDistance = game.distanceUI;
				chase.distanceTEXT = distance;
				chase.hurryUP = hurryUp;
				break;
			case 2:
				GameObject next = Obj("Finish", item, false);
				// Built from last to first so that each checkpoint's next one already exists: 3
				// leads to Finish, 2 to 3, 1 to 2; only checkpoint 1 starts active.
				for (int c = 3; c >= 1; c--) {
					CheckPoint point = Obj("Checkpoint " + c, item, c == 1).AddComponent<CheckPoint>();
					point.gameObject.AddComponent<Collider>();
					point.nextCheckPoint = next;
					next = point.gameObject;
				}
				break;
			case 3:
				GameObject horse = Obj("Horse", item);
				horse.AddComponent<Animator>();
				horse.AddComponent<SWS.splineMove>();
				horse.AddComponent<Collider>();
				horse.AddComponent<HourseManager>();
				break;
			}
		}

		float[] torque = { 2000, 2500, 3000 }, rpm = { 6000, 7000, 8000 };
		GameObject[] truck = new GameObject[3];
		for (int t = 0; t < 3; t++) {
			// All three trucks start inactive, so the Player tag finds none and the example's move
			// command fails until one is switched on.
			truck[t] = Obj("Truck " + (t + 1), placement.playerHolder, false);
			truck[t].tag = "Player";
			RCC_CarControllerV3 car = truck[t].AddComponent<RCC_CarControllerV3>();
			car.engineTorque = torque[t];
			car.maxEngineRPM = rpm[t];
			truck[t].AddComponent<Collider>();
		}
		trucks.p1 = truck[0];
		trucks.p2 = truck[1];
		trucks.p3 = truck[2];
		trucks.CarCam = Obj("Car Camera", null, false);
		trucks.CarCam.AddComponent<RCC_Camera>();
		trucks.mCarController = new RCC_Settings { name = "RCC Settings" };
		trucks.btn6x = Btn("6x6");
		trucks.btn4x = Btn("4x4");
		trucks.streeing = Btn("Steering Wheel");
		trucks.btns = Btn("Arrow Buttons");
		trucks.tlit = Btn("Tilt");

		GameObject wheel = Obj("Wheel", placement.playerHolder);
		wheel.transform.localPosition = new Vector3(1, 0.5f, 2);
		GameObject body = Obj("Truck Body", placement.playerHolder);
		// The body sits 0.5 below the wheel in the same parent; PrintScreen reports the body's
		// local height.
		body.transform.localPosition = new Vector3(1, 0, 2);
		body.AddComponent<GameSimeSuspension>().wheel = wheel;

		Material water = new Material { name = "Water" };
		// PrintScreen reads _WaveOffset, which is not set here and reads as zero until a script
		// sets it.
		water.SetVector("WaveSpeed", new Vector4(10, 5, -10, -5));
		water.SetFloat("_WaveScale", 0.1f);
		GameObject sea = Obj("Water");
		sea.AddComponent<Renderer>().sharedMaterial = water;
		sea.AddComponent<WaterBasic>();
	}

	static void GuiDemo()
	{
		// Made first, so it wakes first and its Instance is set before GA_FREE_Demo00 wakes.
		Script<GUIAnimSystemFREE>("GUIAnimSystemFREE");
		Script<GA_FREE_Demo00>("GA_FREE_Demo00");
		Panel("Panel (Middle Center)");
	}
}
