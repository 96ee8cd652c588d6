// Stand-in for the rest of the UnityEngine API the scripts call: saved values, application and
// scene loading, time, logging, maths, audio, animation, rendering data and yield instructions.
// Only called members; PlayerPrefs keeps its values in memory, and the audio, animation and
// rendering parts keep state without playing or drawing anything.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The values live only in this dictionary and EngineHost.Boot clears them, whereas Unity keeps
	/// PlayerPrefs on disk between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";

		public static void SetString(string key, string value) => values[key] = value;

		public static bool HasKey(string key) => values.ContainsKey(key);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static int loadedLevel { get; internal set; } = -1;

		/// <summary>The scene loads at the start of the next frame.</summary>
		public static void LoadLevel(string name) => EngineHost.pendingScene = name;

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation { sceneName = name };
			EngineHost.loads.Add(op);
			return op;
		}

		/// <summary>
		/// Only prints the address; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("[OpenURL] " + url);

		/// <summary>
		/// Prints and goes on running, while a Unity player ends the application.
		/// </summary>
		public static void Quit() => Console.WriteLine("[Quit]");
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;

		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.WriteLine("[error] " + message);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1 };
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)Math.Floor(f);

		public static float Repeat(float t, float length) => Math.Clamp(t - (float)Math.Floor(t / length) * length, 0, length);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);

		public static Color white => new Color(1, 1, 1, 1);

		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public void Play()
		{
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		/// <summary>
		/// Any name is accepted and one never set reads false; Unity knows only the controller's
		/// parameters and warns about any other name.
		/// </summary>
		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public Material sharedMaterial { get; set; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Vector4 GetVector(string name) => vectors.TryGetValue(name, out Vector4 v) ? v : default;

		public void SetVector(string name, Vector4 value) => vectors[name] = value;

		public float GetFloat(string name) => floats.TryGetValue(name, out float f) ? f : 0;

		public void SetFloat(string name, float value) => floats[name] = value;
	}

	/// <summary>Progress holds at 0.9 until allowSceneActivation is set; then the scene loads.</summary>
	public class AsyncOperation
	{
		internal string sceneName;

		public float progress { get; internal set; }

		public bool allowSceneActivation { get; set; }

		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
	}
}
