// Stand-in for iTween (Bob Berkebile's tweening library for Unity): RotateTo, MoveTo, ScaleTo,
// ShakePosition and Stop, with Hash and LoopType. Not iTween's code. Each call adds an iTween
// component to the target that moves its transform toward the hashed values over "time" after "delay".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 start, target;
	float elapsed, time = 1f, delay;
	bool local;
	LoopType loop;

	public static Hashtable Hash(params object[] pairs)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2) h[pairs[i]] = pairs[i + 1];
		return h;
	}

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, "shake", args); }
	public static void Stop(GameObject target)
	{
		foreach (var c in target.GetComponents<iTween>()) Destroy(c);
	}

	/// <summary>
	/// Only time, delay, x, y, z, isLocal and looptype are read, so iTween's easetype, oncomplete
	/// and other keys have no effect. Motion is linear, where iTween eases out exponentially by
	/// default.
	/// </summary>
	static void Launch(GameObject go, string kind, Hashtable args)
	{
		var t = go.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.time = Number(args, "time", 1f);
		t.delay = Number(args, "delay", 0f);
		t.local = args["isLocal"] is bool b ? b : kind != "move";
		t.loop = args["looptype"] is LoopType l ? l : LoopType.none;
		t.Begin();
	}

	static float Number(Hashtable h, string key, float otherwise)
	{
		return h.ContainsKey(key) ? System.Convert.ToSingle(h[key]) : otherwise;
	}

	Vector3 Current
	{
		get
		{
			if (kind == "rotate") return local ? transform.localEulerAngles : transform.eulerAngles;
			if (kind == "scale") return transform.localScale;
			return local ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "rotate") { if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; }
			else if (kind == "scale") transform.localScale = value;
			else if (local) transform.localPosition = value; else transform.position = value;
		}
	}

	void Begin()
	{
		start = Current;
		target = kind == "shake" ? new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f))
			: new Vector3(Number(args, "x", start.x), Number(args, "y", start.y), Number(args, "z", start.z));
		elapsed = 0f;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float f = time > 0f ? (elapsed - delay) / time : 1f;
		if (f > 1f) f = 1f;
		if (kind == "shake")
			Current = f < 1f ? start + Vector3.Scale(target, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) : start;
		else
			Current = Vector3.Lerp(start, target, f);
		if (f < 1f) return;
		if (loop == LoopType.loop) { Current = start; elapsed = delay; }
		else if (loop == LoopType.pingPong) { var s = start; start = target; target = s; elapsed = delay; }
		else Destroy(this);
	}
}
