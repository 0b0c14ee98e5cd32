// Stand-in for NGUI (Tasharen's UI kit for Unity): the widgets, tweens and button message that the
// game's scripts call, with only those members. Not NGUI's code. Setting a sprite's name or a
// label's text prints a trace line, since that is what the player would see change.
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public float alpha = 1f;
	public int depth;
}

public class UIAtlas : MonoBehaviour { }

public class UISprite : UIWidget
{
	string _spriteName;
	public UIAtlas atlas;
	public string spriteName
	{
		get { return _spriteName; }
		set { _spriteName = value; Engine.Log("sprite " + Engine.PathOf(transform) + " = " + value); }
	}
}

public class UILabel : UIWidget
{
	string _text;
	public int maxLineCount;
	public string text
	{
		get { return _text; }
		set { _text = value; Engine.Log("label " + Engine.PathOf(transform) + " = " + value); }
	}
}

// Plays once from "from" to "to" over "duration" while enabled, then disables itself.
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	protected float factor;
	protected abstract void Sample(float f);
	public void ResetToBeginning() { factor = 0f; Sample(0f); }
	void Update()
	{
		factor = duration > 0f ? Mathf.Max(0f, factor) + Time.deltaTime / duration : 1f;
		if (factor >= 1f) { factor = 1f; enabled = false; }
		Sample(factor);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;
	public float value = 1f;
	protected override void Sample(float f)
	{
		value = from + (to - from) * f;
		var w = GetComponent<UIWidget>();
		if (w != null) w.alpha = value;
	}
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		var t = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		var w = go.GetComponent<UIWidget>();
		t.from = w != null ? w.alpha : t.value;
		t.to = alpha;
		t.duration = duration;
		t.factor = 0f;
		t.enabled = true;
		if (duration <= 0f) { t.Sample(1f); t.enabled = false; }
		return t;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;
	protected override void Sample(float f) { transform.localEulerAngles = Vector3.Lerp(from, to, f); }
}

// Shows the frames whose names start with namePrefix; the atlas is missing, so the first frame is the prefix.
public class UISpriteAnimation : MonoBehaviour
{
	public string namePrefix = "";
	public void ResetToBeginning() { GetComponent<UISprite>().spriteName = namePrefix; }
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;
	void OnClick() { if (target != null && !string.IsNullOrEmpty(functionName)) target.SendMessage(functionName, gameObject); }
}
