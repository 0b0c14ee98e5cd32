// Stand-in for Unity (UnityEngine): values, assets, audio, colliders, Resources, PlayerPrefs,
// Application and the other engine types the game's scripts call, with only those members.
// Not Unity's code. Missing art and sounds load as blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		/// <summary>
		/// Here equality is exact component by component, unlike Unity, whose == also treats nearly
		/// equal vectors as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).x == 0 && (a - b).y == 0 && (a - b).z == 0; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 v && v == this; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public static int Max(int a, int b) { return Math.Max(a, b); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float time { get { return Engine.Now; } }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 640×1136 and never changes, unlike Unity, which reports the real
		/// display size.
		/// </summary>
		public static int width = 640, height = 1136;
	}

	public static class GUI
	{
		/// <summary>
		/// Nothing is drawn and the text comes back unchanged, unlike Unity, which shows an
		/// editable field.
		/// </summary>
		public static string TextField(Rect position, string text) { return text; }
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }

	public class Material { public int renderQueue = 3000; }
	public class Renderer : Component { public Material material = new Material(); }

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }

	public class TextAsset : Object
	{
		public readonly string text;
		public TextAsset(string text) { this.text = text; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		float started = -1f;
		public bool isPlaying { get { return started >= 0 && clip != null && (loop || Engine.Now - started < clip.length); } }
		public void Play()
		{
			started = Engine.Now;
			Engine.Log("play " + (clip == null ? "(no clip)" : clip.name) + (loop ? " (loop)" : ""));
		}
		public void Stop()
		{
			if (isPlaying) Engine.Log("stop " + clip.name);
			started = -1f;
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly string[] soundFolders = { "Bgm/", "SE/" };   // the folders of the game's sounds (AudioManagerBk)

		public static Object Load(string path)
		{
			return Load(path, soundFolders.Any(path.StartsWith) ? typeof(AudioClip) : typeof(GameObject));
		}
		// The game's art and sounds are not in the repository: each path gives a blank placeholder of its type.
		public static Object Load(string path, Type type)
		{
			// A missing path gives a new cached placeholder in this stub, never null. Unity
			// returns null for a path it cannot find.
			if (!assets.TryGetValue(type.Name + ":" + path, out var a))
			{
				var last = path.Substring(path.LastIndexOf('/') + 1);
				if (type == typeof(AudioClip)) a = new AudioClip { name = last };
				else a = Engine.Prefab(path);
				assets[type.Name + ":" + path] = a;
			}
			return a;
		}
		/// <summary>
		/// This does nothing here, while Unity unloads unreferenced assets.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		// Where the progress is kept between runs (the host names it); read at once.
		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (path != null && File.Exists(path))
				foreach (var line in File.ReadAllLines(path).Where(l => l.Contains("=")))
					values[line.Substring(0, line.IndexOf('='))] = int.Parse(line.Substring(line.IndexOf('=') + 1));
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out var v) ? v : defaultValue; }
		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Engine.Log("prefs " + key + " = " + value);
			// Every SetInt rewrites the whole file at once, whereas Unity saves PlayerPrefs on
			// quit or on Save.
			if (file != null) File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static void OpenURL(string url) { Engine.Log("open URL " + url); }
	}

	// The phone's Java side (BadEndMng's ad wall) is not here: each call is printed and does nothing else.
	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public T GetStatic<T>(string fieldName) where T : class
		{
			Engine.Log("android " + className + "." + fieldName);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : null;
		}
		public void CallStatic(string methodName, params object[] args) { Engine.Log("android " + className + "." + methodName + "()"); }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
