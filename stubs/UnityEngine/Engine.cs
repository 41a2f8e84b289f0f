// Stand-in for the Unity engine's player loop and scene loading: not Unity. Engine runs the
// frames, the messages and the clicks for example/Player and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<string> errors = new List<string>();

		internal static bool building;

		internal static int frame;

		internal static List<Object> doomed = new List<Object>();

		internal static Queue<(int index, LoadSceneMode mode)> loads = new Queue<(int, LoadSceneMode)>();

		public static void Error(object e)
		{
			Exception x = e as Exception;
			string line = x == null ? e.ToString() : x.GetType().Name + " in " + x.TargetSite?.DeclaringType?.Name + "." + x.TargetSite?.Name + ": " + x.Message;
			errors.Add(line);
			Console.WriteLine("error: " + line);
		}

		public static void Frame()
		{
			frame++;
			foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (!mb.started && mb.enabled)
				{
					mb.started = true;
					Call(mb, "Start", false, null);
				}
			}
			foreach (MonoBehaviour mb in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (mb.started && mb.enabled)
				{
					Call(mb, "Update", false, null);
				}
			}
			Coroutine.Step(Time.deltaTime);
			foreach (Animation a in Object.FindObjectsOfType<Animation>())
			{
				a.Advance(Time.deltaTime);
			}
			foreach (Object o in doomed.ToArray())
			{
				Kill(o);
			}
			doomed.Clear();
			while (loads.Count > 0)
			{
				(int index, LoadSceneMode mode) = loads.Dequeue();
				Load(index, mode);
			}
			Input.mouseDown = false;
			Input.held = Input.pressed = KeyCode.None;
			Input.mouseY = 0;
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
			{
				Frame();
			}
		}

		public static void Click(GameObject go)
		{
			Input.mouseDown = true;
			Send(go, "OnMouseDown", false, null, false);
			Send(go, "OnMouseUp", false, null, false);
			Send(go, "OnMouseUpAsButton", false, null, false);
			Frame();
		}

		public static void Press(GameObject go)
		{
			Input.mouseDown = true;
			Send(go, "OnMouseDown", false, null, false);
			Frame();
		}

		public static void Release(GameObject go)
		{
			Send(go, "OnMouseUp", false, null, false);
			Send(go, "OnMouseUpAsButton", false, null, false);
			Frame();
		}

		// Keeps an object the player built out of the scene, as a prefab asset.
		public static void Prefab(GameObject go)
		{
			go.live = false;
		}

		internal static void Wake(GameObject go)
		{
			foreach (GameObject g in go.Hierarchy().Where(g => g.activeInHierarchy).ToArray())
			{
				foreach (Component c in g.components.ToArray())
				{
					Wake(c);
				}
			}
		}

		internal static void Wake(Component c)
		{
			if (c.awoken)
			{
				return;
			}
			c.awoken = true;
			if (c is MonoBehaviour mb)
			{
				Call(mb, "Awake", false, null);
			}
			if (c is Animation a && a.playAutomatically)
			{
				a.Play();
			}
		}

		internal static void Send(GameObject go, string method, bool hasArg, object arg, bool require)
		{
			bool found = false;
			if (go.activeInHierarchy)
			{
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
				{
					found |= Call(mb, method, hasArg, arg);
				}
			}
			if (!found && require)
			{
				Error("SendMessage " + method + " has no receiver on " + go.name);
			}
		}

		// Calls a method by name with no or one argument, converted to its parameter's type; a
		// method that returns IEnumerator starts as a coroutine.
		internal static bool Call(MonoBehaviour mb, string method, bool hasArg, object arg)
		{
			MethodInfo[] ms = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m.Name == method).ToArray();
			int count = hasArg ? 1 : 0;
			MethodInfo found = ms.FirstOrDefault(m => m.GetParameters().Length == count && (!hasArg || m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
				?? ms.FirstOrDefault(m => m.GetParameters().Length == count) ?? ms.FirstOrDefault(m => m.GetParameters().Length == 0);
			if (found == null)
			{
				return false;
			}
			try
			{
				Type type = found.GetParameters().FirstOrDefault()?.ParameterType;
				object[] args = type == null ? null : new[] { type.IsInstanceOfType(arg) ? arg : Convert.ChangeType(arg, type) };
				if (found.Invoke(mb, args) is System.Collections.IEnumerator routine)
				{
					mb.StartCoroutine(routine);
				}
			}
			catch (Exception e)
			{
				Error(e is TargetInvocationException ? e.InnerException : e);
			}
			return true;
		}

		// Copies an object with its children and components; references to its own parts are
		// pointed at the copy's.
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			Dictionary<GameObject, GameObject> map = new Dictionary<GameObject, GameObject>();
			GameObject Copy(GameObject source, Transform up)
			{
				GameObject copy = new GameObject(source.name) { tag = source.tag };
				copy.SetActive(source.activeSelf);
				copy.transform.parent = up;
				map[source] = copy;
				foreach (Transform child in source.transform.children)
				{
					Copy(child.gameObject, copy.transform);
				}
				return copy;
			}
			GameObject root = Copy(original, parent);
			root.name += "(Clone)";
			foreach (KeyValuePair<GameObject, GameObject> pair in map)
			{
				foreach (Component c in pair.Key.components.Skip(1))
				{
					Component made = (Component)Activator.CreateInstance(c.GetType());
					made.gameObject = pair.Value;
					pair.Value.components.Add(made);
				}
			}
			object Map(object value)
			{
				if (value is GameObject g && map.ContainsKey(g))
				{
					return map[g];
				}
				if (value is Component c && map.ContainsKey(c.gameObject))
				{
					return map[c.gameObject].components[c.gameObject.components.IndexOf(c)];
				}
				return value;
			}
			foreach (KeyValuePair<GameObject, GameObject> pair in map)
			{
				for (int i = 0; i < pair.Key.components.Count; i++)
				{
					// What the engine serializes: public fields, and the engine's own state.
					for (Type t = pair.Key.components[i].GetType(); t != typeof(Object); t = t.BaseType)
					{
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							if (!f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || t.Assembly == typeof(Object).Assembly))
							{
								f.SetValue(pair.Value.components[i], Map(f.GetValue(pair.Key.components[i])));
							}
						}
					}
				}
			}
			Wake(root);
			return root;
		}

		private static void Kill(Object o)
		{
			if (o is GameObject go)
			{
				foreach (GameObject g in go.Hierarchy().ToArray())
				{
					g.destroyed = true;
					g.components.ForEach(c => c.destroyed = true);
					GameObject.all.Remove(g);
				}
				go.transform.parent = null;
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// A plain load destroys all but the kept objects; then the scene is built, awoken and
		// validated, and its behaviours start on the next frame.
		private static void Load(int index, LoadSceneMode mode)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (GameObject g in GameObject.all.Where(g => !g.Root.kept).ToArray())
				{
					Kill(g);
				}
				SceneManager.active = new Scene { name = SceneManager.buildList[index].name, buildIndex = index };
			}
			int first = GameObject.all.Count;
			building = true;
			SceneManager.buildList[index].build();
			building = false;
			GameObject[] made = GameObject.all.Skip(first).Where(g => g.InScene).ToArray();
			foreach (GameObject g in made.Where(g => g.activeInHierarchy))
			{
				g.components.ForEach(Wake);
			}
			foreach (GameObject g in made)
			{
				Send(g, "OnValidate", false, null, false);
			}
			Console.WriteLine("scene: " + SceneManager.buildList[index].name);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at one thirtieth of a second here; in Unity it is the time the last frame took.
		/// </summary>
		public static float deltaTime
		{
			get { return 1f / 30; }
		}
	}

	// What the player sets for a frame; acceleration stays until it is set again.
	public static class Input
	{
		public static bool mouseDown;

		public static KeyCode held, pressed;

		public static float mouseY;

		/// <summary>
		/// A field that the tilt command sets here. In Unity, acceleration is read-only and comes
		/// from the device's accelerometer.
		/// </summary>
		public static Vector3 acceleration;

		/// <summary>
		/// Always 0 here; Unity counts the touches on the screen.
		/// </summary>
		public static int touchCount
		{
			get { return 0; }
		}

		/// <summary>
		/// Only the left button, 0, can be down here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetKey(KeyCode key)
		{
			return key == held;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == pressed;
		}

		public static float GetAxis(string axis)
		{
			return axis == "Mouse Y" ? mouseY : 0;
		}

		public static Touch GetTouch(int index)
		{
			return new Touch();
		}
	}

	/// <summary>
	/// Only three keys exist here. Unity's KeyCode has a member for every key and for every mouse
	/// or joystick button.
	/// </summary>
	public enum KeyCode
	{
		None,
		E,
		X
	}

	public struct Touch
	{
		public Vector2 deltaPosition;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public struct Scene
	{
		public string name;

		public int buildIndex;
	}

	public static class SceneManager
	{
		// The player's build list: each scene's name and what builds it.
		public static (string name, Action build)[] buildList = { };

		internal static Scene active;

		public static Scene GetActiveScene()
		{
			return active;
		}

		public static void LoadScene(string name, LoadSceneMode mode = LoadSceneMode.Single)
		{
			int index = Array.FindIndex(buildList, s => s.name == name);
			if (index < 0)
			{
				Engine.Error("Scene '" + name + "' is not in the build list");
				return;
			}
			LoadScene(index, mode);
		}

		public static void LoadScene(int index, LoadSceneMode mode = LoadSceneMode.Single)
		{
			Engine.loads.Enqueue((index, mode));
		}
	}
}
