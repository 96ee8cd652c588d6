// The example: plays the game on the stand-in engine from typed input, one line at a time, and
// prints what the screen shows after each line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Water;

static class Program
{
	static void Main(string[] args)
	{
		Scenes.Boot();
		Application.LoadLevel(args.Length > 0 ? args[0] : "splash");
		Scenes.Wait(Scenes.FrameTime);
		PrintScreen();
		string line;
		while ((line = Console.ReadLine()) != null) {
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			Do(line);
			PrintScreen();
		}
	}

	/// <summary>
	/// wait seconds; move x y z; Class.method [argument]; or Class.field value, which sets what the
	/// engine's physics would (RCC_CarControllerV3.engineRPM 5000). All but wait run one frame after.
	/// </summary>
	static void Do(string line)
	{
		string[] words = line.Split(' ', 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		if (words[0] == "wait") {
			Scenes.Wait(Number(argument));
			return;
		}
		if (words[0] == "move") {
			float[] xyz = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Number).ToArray();
			GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
		} else {
			string[] call = words[0].Split('.');
			MonoBehaviour target = call.Length == 2 ? UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(m => m.GetType().Name == call[0]) : null;
			MethodInfo method = target?.GetType().GetMethod(call[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			FieldInfo field = target?.GetType().GetField(call[1]);
			if (method == null && field != null) {
				field.SetValue(target, Argument(field.FieldType, argument));
			} else if (method == null) {
				Console.WriteLine("no active " + words[0] + "; input is: wait <seconds> | move <x> <y> <z> | <Class>.<method> [argument]");
				return;
			} else {
				object[] values = method.GetParameters().Select(p => Argument(p.ParameterType, argument)).ToArray();
				try {
					method.Invoke(target, values);
				} catch (TargetInvocationException e) {
					Debug.LogError(e.InnerException);
				}
			}
		}
		Scenes.Wait(Scenes.FrameTime);
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>Reads the argument as the parameter's type; a Collider names the object (or tag) that touches.</summary>
	static object Argument(Type type, string text)
	{
		if (type == typeof(int))
			return int.Parse(text, CultureInfo.InvariantCulture);
		if (type == typeof(float))
			return Number(text);
		if (type == typeof(Collider))
			return (GameObject.Find(text) ?? GameObject.FindGameObjectWithTag(text))?.GetComponent<Collider>();
		return text;
	}

	/// <summary>
	/// The loaded scene, each active UI object with its text, the active objects with a collider, and
	/// what the screen shows of the truck body, the horse and the water.
	/// </summary>
	static void PrintScreen()
	{
		Console.WriteLine("[" + Application.loadedLevelName + "]");
		GameObject[] shown = UnityEngine.Object.FindObjectsOfType<Component>().Select(c => c.gameObject).Distinct().ToArray();
		foreach (GameObject go in shown) {
			Text text = go.GetComponent<Text>();
			Image image = go.GetComponent<Image>();
			Button button = go.GetComponent<Button>();
			Slider slider = go.GetComponent<Slider>();
			if (text == null && image == null && button == null && slider == null)
				continue;
			Console.WriteLine("  " + go.name
				+ (text != null ? ": " + text.text : "")
				+ (slider != null ? " = " + slider.value.ToString(CultureInfo.InvariantCulture) : "")
				+ (button != null && !button.interactable ? " (not interactable)" : "")
				+ (image != null && !image.color.Equals(Color.white) ? " " + image.color : ""));
		}
		string[] touchable = shown.Where(g => g.GetComponent<Collider>() != null).Select(g => g.name).ToArray();
		if (touchable.Length > 0)
			Console.WriteLine("  touchable: " + string.Join(", ", touchable));
		foreach (GameSimeSuspension body in UnityEngine.Object.FindObjectsOfType<GameSimeSuspension>())
			Console.WriteLine("  " + body.gameObject.name + " height " + Show(body.transform.localPosition.y));
		foreach (HourseManager horse in UnityEngine.Object.FindObjectsOfType<HourseManager>()) {
			Animator animator = horse.GetComponent<Animator>();
			string gait = animator.GetBool("isRunning") ? "running" : animator.GetBool("isWalking") ? "walking" : "standing";
			Console.WriteLine("  " + horse.gameObject.name + " " + gait + ", speed " + Show(horse.GetComponent<SWS.splineMove>().speed));
		}
		foreach (WaterBasic water in UnityEngine.Object.FindObjectsOfType<WaterBasic>()) {
			Material material = water.GetComponent<Renderer>()?.sharedMaterial;
			Vector4 offset = material != null ? material.GetVector("_WaveOffset") : default;
			Console.WriteLine("  " + water.gameObject.name + " wave offset " + string.Join(", ", new[] { offset.x, offset.y, offset.z, offset.w }.Select(Show)));
		}
	}

	static string Show(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);
}
