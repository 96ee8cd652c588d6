// Not Unity's own API: the two calls by which the host program does Unity's part, since Unity
// loads scenes from its files and runs the frames itself. Boot registers the build list, with a
// builder that makes each scene's objects, and starts a fresh run (no objects, empty PlayerPrefs,
// time 0, ads not initialized); RunFrame runs one frame of the given length.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class EngineHost
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
		}

		static List<KeyValuePair<string, Action>> buildList = new List<KeyValuePair<string, Action>>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal static bool building;
		internal static string pendingScene;

		public static void Boot(params KeyValuePair<string, Action>[] scenes)
		{
			foreach (GameObject go in live.ToList())
				Object.Destroy(go);
			buildList = scenes.ToList();
			routines.Clear();
			loads.Clear();
			pendingScene = null;
			PlayerPrefs.values.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevel = -1;
			Application.loadedLevelName = "";
			Advertisement.isInitialized = false;
		}

		/// <summary>
		/// Loads a scene asked for in the last frame, then runs Start, Update, due invokes and
		/// coroutines, and the progress of asynchronous loads.
		/// </summary>
		public static void RunFrame(float seconds)
		{
			if (pendingScene != null)
				LoadScene(pendingScene);
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = live.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour mb in scripts) {
				if (!mb.started && Running(mb)) {
					mb.started = true;
					Call(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in scripts) {
				if (mb.started && Running(mb))
					Call(mb, "Update");
			}
			foreach (Routine r in routines.ToList()) {
				if (!r.owner)
					routines.Remove(r);
				else if (Ready(r) && !Step(r))
					routines.Remove(r);
			}
			foreach (AsyncOperation op in loads.ToList()) {
				if (op.progress < 0.9f) {
					op.progress = 0.9f;
				} else if (op.allowSceneActivation) {
					pendingScene = op.sceneName;
					op.progress = 1;
					op.isDone = true;
					loads.Remove(op);
				}
			}
		}

		static bool Running(MonoBehaviour mb) => mb && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy;

		static void LoadScene(string name)
		{
			pendingScene = null;
			int index = buildList.FindIndex(s => string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0) {
				Debug.LogError("Scene '" + name + "' is not in the build list");
				return;
			}
			foreach (GameObject go in live.Where(g => g.transform.parent == null && !g.kept).ToList())
				Object.Destroy(go);
			Application.loadedLevel = index;
			Application.loadedLevelName = buildList[index].Key;
			int first = live.Count;
			building = true;
			buildList[index].Value();
			building = false;
			foreach (GameObject go in live.Skip(first).ToList())
				Wake(go);
		}

		internal static void Join(GameObject go)
		{
			go.inPlay = true;
			live.Add(go);
		}

		static void Wake(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList()) {
				if (mb && !mb.awoken) {
					mb.awoken = true;
					Call(mb, "Awake");
				}
			}
		}

		internal static void WakeTree(GameObject go)
		{
			Wake(go);
			foreach (Transform child in go.transform.children.ToList())
				WakeTree(child.gameObject);
		}

		/// <summary>Calls a method found by name, private or public; an exception is logged, as Unity does.</summary>
		internal static void Call(MonoBehaviour mb, string method)
		{
			MethodInfo m = mb.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try {
				m?.Invoke(mb, null);
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			if (Step(r))
				routines.Add(r);
		}

		static bool Step(Routine r)
		{
			if (!r.steps.MoveNext())
				return false;
			if (r.steps.Current is WaitForSeconds wait)
				r.until = Time.time + wait.seconds;
			return true;
		}

		static bool Ready(Routine r)
		{
			if (r.steps.Current is AsyncOperation op)
				return op.isDone;
			if (r.steps.Current is WaitForSeconds)
				return Time.time + 0.0001f >= r.until;
			return true;
		}
	}
}
