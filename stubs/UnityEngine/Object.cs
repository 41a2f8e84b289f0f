// Stand-in for the Unity engine (UnityEngine), which cannot run here: objects, components and
// behaviours with only the members this game calls. Every transform is a RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			return a ? ReferenceEquals(a, b) : !b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return base.Equals(o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Only a GameObject is copied here. Unity's Instantiate also copies a component together
		/// with its GameObject, and other objects such as assets.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)(Object)Engine.Clone(original as GameObject, null);
		}

		public static GameObject Instantiate(GameObject original, Transform parent)
		{
			return Engine.Clone(original, parent);
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object o)
		{
			Engine.doomed.Add(o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			((o as GameObject) ?? ((Component)o).gameObject).Root.kept = true;
		}

		public static T[] FindObjectsOfType<T>()
		{
			return GameObject.Scene().SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		// live: in the scene, not a prefab (set on the root); kept: survives scene loads (the root).
		internal bool live = true, kept;

		public string tag = "Untagged";

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			components.Add(new RectTransform { gameObject = this });
			all.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		internal GameObject Root
		{
			get { return transform.parent ? transform.parent.gameObject.Root : this; }
		}

		internal bool InScene
		{
			get { return Root.live && !destroyed; }
		}

		internal IEnumerable<GameObject> Hierarchy()
		{
			return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Hierarchy()));
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value && InScene && !Engine.building)
			{
				Engine.Wake(this);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			if (InScene && !Engine.building && activeInHierarchy)
			{
				Engine.Wake(c);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return Hierarchy().SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public void SendMessage(string method)
		{
			Engine.Send(this, method, false, null, true);
		}

		public void SendMessage(string method, object value)
		{
			Engine.Send(this, method, true, value, true);
		}

		internal static GameObject[] Scene()
		{
			return all.Where(g => g.InScene && g.activeInHierarchy).ToArray();
		}

		// A name, or a path of names under the object of the first one.
		public static GameObject Find(string path)
		{
			string[] names = path.Split(new[] { '/' }, 2);
			GameObject first = Scene().FirstOrDefault(g => g.name == names[0]);
			Transform t = names.Length > 1 && first ? first.transform.Find(names[1]) : first?.transform;
			return t && t.gameObject.activeInHierarchy ? t.gameObject : null;
		}

		public static GameObject FindWithTag(string tag)
		{
			return Scene().FirstOrDefault(g => g.tag == tag);
		}
	}

	public class Component : Object
	{
		[NonSerialized] public GameObject gameObject;

		[NonSerialized] internal bool awoken, started;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		public void SendMessage(string method)
		{
			gameObject.SendMessage(method);
		}

		public void SendMessage(string method, object value)
		{
			gameObject.SendMessage(method, value);
		}
	}

	public class Transform : Component
	{
		[NonSerialized] internal List<Transform> children = new List<Transform>();

		[NonSerialized] private Transform up;

		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return up; }
			set
			{
				up?.children.Remove(this);
				up = value;
				value?.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string n in path.Split('/'))
			{
				t = t?.children.Find(c => c.gameObject.name == n);
			}
			return t;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it calls no OnEnable or OnDisable as Unity does, and
		/// neither does SetActive. Only Start and Update heed it.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Coroutine.Start(this, routine, null);
		}

		public Coroutine StartCoroutine(string method)
		{
			return Coroutine.Start(this, (IEnumerator)GetType().GetMethod(method).Invoke(this, null), method);
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null)
			{
				routine.done = true;
			}
		}

		public void StopCoroutine(string method)
		{
			foreach (Coroutine c in Coroutine.running.Where(c => c.owner == this && c.name == method))
			{
				c.done = true;
			}
		}

		public void Invoke(string method, float time)
		{
			Coroutine.Start(this, Later(method, time), "Invoke");
		}

		public void CancelInvoke()
		{
			StopCoroutine("Invoke");
		}

		private IEnumerator Later(string method, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Call(this, method, false, null);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Runs while its behaviour exists: to its first yield at once, then a step a frame.
	public sealed class Coroutine
	{
		internal static List<Coroutine> running = new List<Coroutine>();

		internal MonoBehaviour owner;

		internal IEnumerator routine;

		internal string name;

		internal float wait;

		internal bool done;

		internal int frame;

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, name = name, frame = Engine.frame };
			running.Add(c);
			c.Resume();
			return c;
		}

		internal void Resume()
		{
			try
			{
				if (!routine.MoveNext())
				{
					done = true;
				}
			}
			catch (Exception e)
			{
				Engine.Error(e);
				done = true;
			}
			// Any yielded value other than WaitForSeconds waits one frame here. In Unity, yielding
			// a Coroutine waits until that coroutine ends.
			wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
		}

		internal static void Step(float deltaTime)
		{
			foreach (Coroutine c in running.ToArray())
			{
				if (!c.done && c.owner && c.frame != Engine.frame && (c.wait -= deltaTime) <= 0.0001f)
				{
					c.Resume();
				}
				if (c.done || !c.owner)
				{
					running.Remove(c);
				}
			}
		}
	}
}
