// Stand-in for Unity (UnityEngine): the player loop that Unity runs and the trace of what a player
// would see and hear. Awake/Start/Update/OnGUI/OnDestroy, coroutines, SendMessage, Invoke, Destroy,
// Instantiate and level loading, in frames of a fixed step. Not Unity's code; its callers are the
// stand-ins in this folder and the program that plays Unity's part (host/).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable SYSLIB0050
	public static class Engine
	{
		/// <summary>
		/// Each frame advances time by exactly this step, unlike Unity, where frame length varies
		/// from frame to frame.
		/// </summary>
		public const float FrameTime = 1f / 30f;
		public static Action<string> Output = s => { };    // where the trace goes
		public static Action<string> SceneLoader = s => { }; // who builds the scene that Application.LoadLevel names
		public static readonly List<string> Lines = new List<string>();
		public static int ErrorCount;
		public static int FrameCount;
		public static float Now;
		public static string LoadedLevel;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Tuple<Object, float>> destroys = new List<Tuple<Object, float>>();
		static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
		static string pendingLevel;
		static int building;

		public static void Log(string line) { Lines.Add(line); Output(line); }
		public static void Error(string message) { ErrorCount++; Log("ERROR " + message); }
		static void Error(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			var f = new StackTrace(e, true).GetFrames().FirstOrDefault(x => x.GetFileName() != null);
			var m = f?.GetMethod();
			Error(e.GetType().Name + ": " + e.Message + " (at " + (f == null ? e.TargetSite?.Name
				: Path.GetFileName(f.GetFileName()) + ":" + f.GetFileLineNumber() + " " + m?.DeclaringType?.Name + "." + m?.Name) + ")");
		}

		public static IEnumerable<GameObject> SceneObjects() { return objects.Where(o => !o.destroyed && !o.asset).ToList(); }
		public static IEnumerable<GameObject> Roots() { return SceneObjects().Where(o => o.transform.parent == null); }
		public static string PathOf(Transform t) { return t.parent == null ? t.gameObject.name : PathOf(t.parent) + "/" + t.gameObject.name; }

		// Unity's GetComponent(string) takes a class name: the game's own, or one of the engine's (BoxCollider).
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		public static Type TypeNamed(string name)
		{
			if (!types.TryGetValue(name, out var t))
				types[name] = t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(x => x != null);
			return t;
		}

		// Methods of any visibility, the overload that fits the argument (as SendMessage chooses).
		internal static MethodInfo FindMethod(Type type, string name, object value, bool hasValue)
		{
			MethodInfo none = null;
			for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					var ps = m.GetParameters();
					if (ps.Length == 0) none = none ?? m;
					else if (hasValue && ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) return m;
				}
			return none;
		}

		static object Call(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try { return m.Invoke(b, args); }
			catch (Exception e) { Error(e); return null; }
		}
		static void CallOwn(MonoBehaviour b, string name)
		{
			var m = FindMethod(b.GetType(), name, null, false);
			if (m != null && Call(b, m, null) is IEnumerator r) StartCoroutine(b, r, name);
		}

		internal static void Send(GameObject go, string name, object value, bool hasValue)
		{
			bool any = false;
			foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
			{
				var m = FindMethod(b.GetType(), name, value, hasValue);
				if (m == null) continue;
				any = true;
				if (Call(b, m, m.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator r) StartCoroutine(b, r, name);
			}
			if (!any) Error("SendMessage " + name + " has no receiver! (on " + PathOf(go.transform) + ")");
		}

		// Awake for every behaviour of the hierarchy that is active and not awake yet.
		internal static void Wake(GameObject go)
		{
			if (building > 0 || go.asset || go.destroyed || !go.activeInHierarchy) return;
			foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
				if (!b.awoken && !b.destroyed) { b.awoken = true; behaviours.Add(b); CallOwn(b, "Awake"); }
			foreach (var c in go.transform.children.ToList()) Wake(c.gameObject);
		}

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>
		/// LateUpdate, FixedUpdate and OnEnable are never called in this loop, unlike Unity's
		/// player loop, which calls them.
		/// </summary>
		public static void Frame()
		{
			FrameCount++;
			Now += FrameTime;
			StartDue();
			foreach (var b in behaviours.ToList())
				if (b.started && Live(b)) CallOwn(b, "Update");
			foreach (var co in coroutines.ToList())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (co.resumeFrame > FrameCount || Now + 1e-4f < co.resumeAt || (co.waitFor != null && !co.waitFor.done)) continue;
				co.waitFor = null;
				Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
			foreach (var i in invokes.Where(i => i.Item3 <= Now + 1e-4f).ToList())
			{
				invokes.Remove(i);
				if (!i.Item1.destroyed) CallOwn(i.Item1, i.Item2);
			}
			foreach (var b in behaviours.ToList())
				if (b.started && Live(b)) CallOwn(b, "OnGUI");
			foreach (var d in destroys.Where(d => d.Item2 <= Now + 1e-4f).ToList()) { destroys.Remove(d); DestroyNow(d.Item1, true); }
			behaviours.RemoveAll(b => b.destroyed);
			if (pendingLevel != null)
			{
				var level = pendingLevel;
				pendingLevel = null;
				foreach (var r in Roots().ToList()) DestroyNow(r, false);
				destroys.Clear();
				LoadedLevel = level;
				SceneLoader(level);
			}
		}

		// Unity runs a behaviour's Start before any input of a frame reaches it; the host calls this before a press.
		public static void StartDue()
		{
			foreach (var b in behaviours.ToList())
				if (!b.started && Live(b)) { b.started = true; CallOwn(b, "Start"); }
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--) Frame();
		}

		public static void Quit()
		{
			foreach (var b in behaviours.ToList()) if (!b.destroyed) CallOwn(b, "OnApplicationQuit");
		}

		// A new world: nothing in the scene, time at zero (for a host that starts again, and for tests).
		public static void Reset()
		{
			foreach (var o in objects) { o.destroyed = true; foreach (var c in o.components) c.destroyed = true; }
			objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroys.Clear(); invokes.Clear();
			Lines.Clear(); ErrorCount = 0; FrameCount = 0; Now = 0; pendingLevel = null; LoadedLevel = null;
			Resources.assets.Clear();
		}

		internal static void LoadLevel(string name) { Log("load level " + name); pendingLevel = name; }

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Error("Coroutine couldn't be started because the game object '" + owner.gameObject.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, name = name };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				var top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Error(e); co.done = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				var y = top.Current;
				if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
				co.resumeFrame = FrameCount + 1;
				if (y is WaitForSeconds w) co.resumeAt = Now + w.seconds;
				else if (y is Coroutine c) co.waitFor = c;
				return;
			}
			co.done = true;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (var co in coroutines) if (co.owner == (object)owner && co.name == name) co.done = true;
		}

		internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			foreach (var co in coroutines) if (co.owner == (object)owner && co.stack.Contains(routine)) co.done = true;
		}

		internal static void Invoke(MonoBehaviour owner, string name, float time) { invokes.Add(Tuple.Create(owner, name, Now + time)); }

		internal static void ScheduleDestroy(Object obj, float t) { destroys.Add(Tuple.Create(obj, Now + t)); }

		static void DestroyNow(Object obj, bool trace)
		{
			if (obj.destroyed) return;
			if (obj is Component c)
			{
				if (c is MonoBehaviour b && b.awoken) CallOwn(b, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			var go = (GameObject)obj;
			if (trace && go.prefabPath != null) Log("destroy " + PathOf(go.transform));
			foreach (var child in go.transform.children.ToList()) DestroyNow(child.gameObject, false);
			foreach (var b in go.components.OfType<MonoBehaviour>().Where(b => b.awoken).ToList()) CallOwn(b, "OnDestroy");
			foreach (var comp in go.components) comp.destroyed = true;
			go.destroyed = true;
			go.transform.parent?.children.Remove(go.transform);
			objects.Remove(go);
		}

		// Unity's serializer leaves no serialized string null: a new component's are empty.
		internal static void Serialize(Component c)
		{
			for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.FieldType == typeof(string) && f.GetValue(c) == null && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
						f.SetValue(c, "");
		}

		// What a saved scene holds, for the program that loads scenes: an object of the scene
		// (a placeholder one stands for the scene's missing art), and a prefab that the scene refers to.
		public static GameObject SceneObject(string name, Transform parent = null, bool placeholder = false, bool active = true)
		{
			var g = new GameObject(name) { placeholder = placeholder, active = active };
			g.transform.parent = parent;
			return g;
		}
		public static GameObject Prefab(string path)
		{
			var g = new GameObject(path.Substring(path.LastIndexOf('/') + 1)) { placeholder = true, asset = true, prefabPath = path };
			objects.Remove(g);
			return g;
		}

		// Instantiate: the hierarchy and its components (copies of their fields), woken once whole.
		internal static Object Clone(Object original, Transform parent)
		{
			var src = original as GameObject ?? (original as Component)?.gameObject;
			var map = new Dictionary<object, object>();
			building++;
			GameObject copy;
			try { copy = CloneTree(src, parent, map); }
			finally { building--; }
			copy.name = src.name + "(Clone)";
			if (src.prefabPath != null) Log("instantiate " + src.prefabPath);
			Wake(copy);
			return original is Component oc ? (Object)map[oc] : copy;
		}

		static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag, placeholder = src.placeholder, active = src.active, prefabPath = src.prefabPath };
			map[src] = g; map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localScale = src.transform.localScale;
			g.transform.localEulerAngles = src.transform.localEulerAngles;
			g.transform.parent = parent;
			foreach (var c in src.components.Where(c => !(c is Transform)))
			{
				// MemberwiseClone copies every field, including private and non-serialized ones,
				// and the copy shares its lists and arrays with the original. Unity's Instantiate
				// copies only serialized data and gives the copy its own arrays and lists.
				var k = (Component)memberwise.Invoke(c, null);
				k.gameObject = g; k.transform = g.transform;
				if (k is MonoBehaviour mb) { mb.awoken = false; mb.started = false; }
				g.components.Add(k); map[c] = k;
			}
			foreach (var child in src.transform.children.ToList()) CloneTree(child.gameObject, g.transform, map);
			if (parent == null)
				foreach (var k in map.Values.OfType<Component>().Where(x => !(x is Transform)))
					for (var t = k.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (f.GetValue(k) is Object v && map.TryGetValue(v, out var nv) && f.FieldType.IsInstanceOfType(nv)) f.SetValue(k, nv);
			return g;
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal int resumeFrame;
		internal float resumeAt;
		internal Coroutine waitFor;
		internal bool done;
	}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
