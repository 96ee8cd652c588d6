// Stand-in for Unity's scene objects (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members the scripts and the example call. Positions add up
// along the parents; rotations are only stored.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>As in Unity, a destroyed object tests false and compares equal to null.</summary>
		public static implicit operator bool(Object obj) => !ReferenceEquals(obj, null) && !obj.destroyed;

		public static bool operator ==(Object a, Object b) => (!a || !b) ? !a && !b : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object obj)
		{
			if (!obj)
				return;
			obj.destroyed = true;
			if (obj is GameObject go) {
				foreach (Transform child in go.transform.children.ToList())
					Destroy(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				go.transform.parent?.children.Remove(go.transform);
				EngineHost.live.Remove(go);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		/// <summary>Live components of type T on active objects, in the order the objects were made.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object =>
			EngineHost.live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().Where(c => c).ToArray();

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

		/// <summary>Copies a GameObject with copies of its components into play and wakes them.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			foreach (Component c in source.components.Where(c => !(c is Transform)))
				copy.components.Add(c.CloneTo(copy));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			EngineHost.Join(copy);
			EngineHost.WakeTree(copy);
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inPlay, kept;

		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get; internal set; } = true;

		public Transform transform { get; }

		/// <summary>An object made while a scene is built is in play; one made otherwise is an asset (a prefab).</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			if (EngineHost.building)
				EngineHost.Join(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value && inPlay && !EngineHost.building)
				EngineHost.WakeTree(this);
		}

		public bool CompareTag(string tag) => this.tag == tag;

		public T GetComponent<T>() => components.Where(c => c).OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => EngineHost.live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => EngineHost.live.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component CloneTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			if (c is MonoBehaviour mb)
				mb.awoken = mb.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls the named method after time seconds of game time.</summary>
		public void Invoke(string methodName, float time) => StartCoroutine(CallLater(methodName, time));

		IEnumerator CallLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			EngineHost.Call(this, methodName);
		}

		public void StartCoroutine(IEnumerator routine) => EngineHost.StartRoutine(this, routine);
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting the parent keeps the world position, as in Unity.</summary>
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Transform GetChild(int index) => children[index];
	}
}
