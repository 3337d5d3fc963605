// Replacement for the iTween animation library (not its code), written from the game's calls:
// MoveTo, ScaleTo and FadeTo with time, delay, easeType and OnComplete. Each tween runs as a script
// on the tweened object, starts from the value at the end of its delay and ends on the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInCirc, easeInOutExpo, easeOutExpo, easeOutBack }

	enum Kind { move, scale, fade }

	Kind kind;
	Hashtable args;
	float time = 1, delay, elapsed;
	/// <summary>
	/// iTween's own default ease is easeOutExpo; here a tween without easeType is linear.
	/// </summary>
	EaseType ease = EaseType.linear;
	bool begun;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for(int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { launch(target, Kind.move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { launch(target, Kind.scale, args); }
	public static void FadeTo(GameObject target, Hashtable args) { launch(target, Kind.fade, args); }

	static void launch(GameObject target, Kind kind, Hashtable args)
	{
		var t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		if(args.ContainsKey("time"))
			t.time = number(args["time"]);
		if(args.ContainsKey("delay"))
			t.delay = number(args["delay"]);
		if(args.ContainsKey("easeType"))
			t.ease = args["easeType"] is EaseType ? (EaseType)args["easeType"] : (EaseType)Enum.Parse(typeof(EaseType), (string)args["easeType"], true);
	}

	static float number(object value) { return Convert.ToSingle(value); }

	Vector3 current
	{
		get
		{
			if(kind == Kind.move)
				return transform.position;
			if(kind == Kind.scale)
				return transform.localScale;
			// Fading touches only a GUITexture's alpha. iTween also fades renderers' materials,
			// which stay unchanged here.
			return new Vector3(guiTexture == null ? 0 : guiTexture.color.a, 0, 0);
		}
		set
		{
			if(kind == Kind.move)
				transform.position = value;
			else if(kind == Kind.scale)
				transform.localScale = value;
			else if(guiTexture != null)
			{
				var c = guiTexture.color;
				c.a = value.x;
				guiTexture.color = c;
			}
		}
	}

	float target(string key, float now) { return args.ContainsKey(key) ? number(args[key]) : now; }

	void Update()
	{
		elapsed += Time.deltaTime;
		if(elapsed < delay)
			return;
		if(!begun)
		{
			begun = true;
			from = current;
		}
		float t = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		Vector3 to = kind == Kind.fade ? new Vector3(target("alpha", from.x), 0, 0)
			: new Vector3(target("x", from.x), target("y", from.y), target("z", from.z));
		float e = t >= 1 ? 1 : eased(t);
		current = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
		if(t < 1)
			return;
		Destroy(this);
		if(args.ContainsKey("OnComplete"))
			gameObject.SendMessage((string)args["OnComplete"]);
	}

	float eased(float t)
	{
		switch(ease)
		{
			case EaseType.easeInCirc: return 1 - (float)Math.Sqrt(1 - t * t);
			case EaseType.easeOutExpo: return 1 - (float)Math.Pow(2, -10 * t);
			case EaseType.easeInOutExpo: return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
			case EaseType.easeOutBack: return 1 + 2.70158f * (float)Math.Pow(t - 1, 3) + 1.70158f * (float)Math.Pow(t - 1, 2);
			default: return t;
		}
	}
}
