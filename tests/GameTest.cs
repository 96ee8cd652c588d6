using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh run with the example's build list and resets the game's static fields;
/// what the game prints is kept in output.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Scenes.Boot();
		GameManager.PLAYER_CASH = 0;
		Kaizen.AD_COUNTER = 1;
		PlayerPositionManager.currentLevel = 0;
		TruckSwitchManager.SELECTED_TRUCK = 0;
		TimeManager.isTimerPaused = true;
		EnvirmentSeletion.SELECTED_LEVEL_NAME = null;
		Console.SetOut(output);
	}

	public void Dispose() => Console.SetOut(console);

	/// <summary>Asks for the scene and runs the frame that loads it.</summary>
	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Scenes.Wait(Scenes.FrameTime);
	}

	/// <summary>Opens the start menu first, for the ads object that the later scenes use.</summary>
	protected static void LoadAfterStartMenu(string scene)
	{
		Load("startMenu");
		Load(scene);
	}

	protected static void Frame() => Scenes.Wait(Scenes.FrameTime);

	protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

	protected static MonoBehaviour Find(string className) =>
		UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().First(m => m.GetType().Name == className);

	protected static GameObject Obj(string name) => GameObject.Find(name);

	protected static bool Shown(string name) => GameObject.Find(name) != null;

	protected static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;

	/// <summary>Sends the physics message that the object's collider touched the target.</summary>
	protected static void Touch(MonoBehaviour target, GameObject by) =>
		target.GetType().GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(target, new object[] { by.GetComponent<Collider>() });

	protected int Count(string printed) => output.ToString().Split(printed).Length - 1;

	protected void NoErrors() => Assert.DoesNotContain("[error]", output.ToString());
}
