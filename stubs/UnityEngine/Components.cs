// Stand-in for the Unity engine's components, values and services: not Unity. Nothing is drawn
// or heard; sprites, texts, colours, sounds and clips keep the state the game reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 one
		{
			get { return new Vector3 { x = 1, y = 1, z = 1 }; }
		}

		public static Vector3 operator *(Vector3 v, float f)
		{
			return new Vector3 { x = v.x * f, y = v.y * f, z = v.z * f };
		}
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

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}

		public static float Clamp01(float value)
		{
			return Math.Clamp(value, 0, 1);
		}

		public static float Abs(float value)
		{
			return Math.Abs(value);
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b);
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Renderer : Component
	{
		public int sortingOrder;

		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;

		public Color color = Color.white;
	}

	// Here a TextMesh is its own renderer.
	public class TextMesh : Renderer
	{
		private string value = "";

		public Color color = Color.white;

		public string text
		{
			get { return value; }
			set { this.value = value ?? ""; }
		}
	}

	public class Camera : Component
	{
		public static Camera main
		{
			get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); }
		}
	}

	// Keeps what it plays: isPlaying for its clip, lastOneShot for PlayOneShot.
	public class AudioSource : Component
	{
		private float level = 1;

		/// <summary>
		/// This is a plain field here, so Scenes can set it. In Unity, isPlaying is read-only and
		/// reports whether the source is really playing.
		/// </summary>
		public bool isPlaying;

		public AudioClip lastOneShot;

		public float volume
		{
			get { return level; }
			set { level = Mathf.Clamp01(value); }
		}

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			lastOneShot = clip;
		}
	}

	// A clip: a length, events (a message to the clip's object and its argument, at a time) and
	// curves (a value that goes from one number to another over the clip).
	public class AnimationClip : Object
	{
		public float length;

		internal List<(float time, string function, object arg)> events = new List<(float, string, object)>();

		internal List<(Action<GameObject, float> set, float from, float to)> curves = new List<(Action<GameObject, float>, float, float)>();

		/// <summary>
		/// Unity's AnimationClip has only a parameterless constructor and a read-only length, and
		/// it has no Event or Curve methods. Here the name-and-length constructor, Event and Curve
		/// let code give a clip its events and curves.
		/// </summary>
		public AnimationClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public AnimationClip Event(float time, string function, object arg = null)
		{
			events.Add((time, function, arg));
			return this;
		}

		public AnimationClip Curve(Action<GameObject, float> set, float from, float to)
		{
			curves.Add((set, from, to));
			return this;
		}
	}

	public class AnimationState
	{
		internal AnimationClip clip;

		internal bool playing;

		public float time;

		public float speed = 1;

		public float length
		{
			get { return clip.length; }
		}

		public float normalizedTime
		{
			get { return time / length; }
			set { time = value * length; }
		}
	}

	public class Animation : Component
	{
		public AnimationClip clip;

		public bool playAutomatically;

		public List<AnimationClip> clips = new List<AnimationClip>();

		[NonSerialized] private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState { clip = clip?.name == name ? clip : clips.Find(c => c.name == name) };
				}
				return states[name];
			}
		}

		public bool isPlaying
		{
			get { return states.Values.Any(s => s.playing); }
		}

		// Goes on from the state's time, forward or back by its speed.
		public void Play()
		{
			this[clip.name].playing = true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states.Values)
			{
				s.playing = false;
				s.time = 0;
			}
		}

		public void Rewind()
		{
			foreach (AnimationState s in states.Values)
			{
				s.time = 0;
			}
		}

		// Events fire as play passes them; at its end a clip stops and rewinds.
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Values.Where(s => s.playing).ToArray())
			{
				float from = s.time, to = s.time + deltaTime * s.speed;
				s.time = Mathf.Clamp(to, 0, s.length);
				foreach ((Action<GameObject, float> set, float start, float end) in s.clip.curves)
				{
					set(gameObject, start + (end - start) * (s.time / s.length));
				}
				foreach ((float time, string function, object arg) in s.clip.events)
				{
					if (s.playing && (from < time && time <= s.time || s.time <= time && time < from))
					{
						Engine.Send(gameObject, function, arg != null, arg, true);
					}
				}
				if (s.playing && (to >= s.length || to <= 0))
				{
					s.playing = false;
					s.time = 0;
				}
			}
		}
	}

	// Ints and strings in a file that outlives the program, written at once.
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.json";

		private static Dictionary<string, JsonElement> Read()
		{
			return File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) : new Dictionary<string, JsonElement>();
		}

		private static void Set(string key, object value)
		{
			Dictionary<string, object> prefs = Read().ToDictionary(p => p.Key, p => (object)p.Value);
			prefs[key] = value;
			File.WriteAllText(path, JsonSerializer.Serialize(prefs));
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static int GetInt(string key)
		{
			return Read().TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.Number ? v.GetInt32() : 0;
		}

		public static string GetString(string key)
		{
			return Read().TryGetValue(key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : "";
		}

		/// <summary>
		/// Empty here, since every Set already writes the file. In Unity, Save is what writes
		/// changed prefs to disk.
		/// </summary>
		public static void Save()
		{
		}

		public static void DeleteAll()
		{
			File.Delete(path);
		}
	}

	public static class JsonUtility
	{
		private static readonly JsonSerializerOptions fields = new JsonSerializerOptions { IncludeFields = true };

		public static string ToJson(object obj)
		{
			// System.Text.Json writes public fields and public properties here but no private
			// field. Unity's JsonUtility writes only serializable fields, whether public or marked
			// SerializeField.
			return JsonSerializer.Serialize(obj, obj.GetType(), fields);
		}

		public static void FromJsonOverwrite(string json, object obj)
		{
			foreach (JsonProperty p in JsonDocument.Parse(json).RootElement.EnumerateObject())
			{
				System.Reflection.FieldInfo f = obj.GetType().GetField(p.Name);
				f?.SetValue(obj, p.Value.Deserialize(f.FieldType, fields));
			}
		}
	}

	// Text assets from Resources/ beside the program; there are no prefab assets.
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return type == typeof(TextAsset) && File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
		}
	}

	public enum SystemLanguage
	{
		ChineseSimplified,
		ChineseTraditional,
		English
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage
		{
			get
			{
				string culture = CultureInfo.CurrentUICulture.Name;
				if (!culture.StartsWith("zh"))
				{
					return SystemLanguage.English;
				}
				return culture.Contains("Hant") || culture.EndsWith("TW") || culture.EndsWith("HK") || culture.EndsWith("MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		private string value = "";

		public Color color = Color.white;

		public string text
		{
			get { return value; }
			set { this.value = value ?? ""; }
		}
	}

	public class Image : Component
	{
		public Color color = Color.white;

		public bool raycastTarget = true;
	}
}
