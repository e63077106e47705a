// Replacement for the iTween tween library, which cannot be had here. Each tween is a script on
// its target that moves, scales or rotates it frame by frame over game time, with the easing
// named, and ends exactly on the target. A new tween of the same kind replaces a running one.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInBounce, easeOutBounce, easeInBack }

	enum Kind { Move, Scale, Rotate }

	Kind kind;
	bool local;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Move, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Scale, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, Kind.Rotate, args);
	}

	/// <summary>Halts the target's tweens where they are.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>().ToList())
			Destroy(tween);
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween running in target.components.OfType<iTween>().Where(tween => tween.kind == kind).ToList())
			Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = args["islocal"] is bool islocal && islocal;
		tween.from = tween.Value;
		// Every kind of tween reads its target from "position". iTween's ScaleTo and RotateTo take
		// theirs from "scale" and "rotation", and this stub ignores those keys.
		Vector3 to = args["position"] is Vector3 position ? position : tween.from;
		to.x = Number(args, "x", to.x);
		to.y = Number(args, "y", to.y);
		to.z = Number(args, "z", to.z);
		tween.to = to;
		// With no easetype given this stub eases linearly, unlike iTween, whose default is
		// easeOutExpo.
		tween.ease = args["easetype"] is EaseType ease ? ease : EaseType.linear;
		tween.duration = args.ContainsKey("time") ? Number(args, "time", 1f)
			: args.ContainsKey("speed") ? (to - tween.from).magnitude / Number(args, "speed", 1f) : 1f;
	}

	static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	Vector3 Value
	{
		get => kind == Kind.Scale ? transform.localScale : kind == Kind.Rotate ? transform.localEulerAngles : local ? transform.localPosition : transform.position;
		set
		{
			if (kind == Kind.Scale)
				transform.localScale = value;
			else if (kind == Kind.Rotate)
				transform.localEulerAngles = value;
			else if (local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed >= duration - 0.0001f)
		{
			Value = to;
			Destroy(this);
			return;
		}
		Value = from + (to - from) * Ease(elapsed / duration);
	}

	float Ease(float t)
	{
		switch (ease)
		{
			case EaseType.easeInBounce:
				return 1f - Bounce(1f - t);
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeInBack:
				return t * t * (2.70158f * t - 1.70158f);
			default:
				return t;
		}
	}

	static float Bounce(float t)
	{
		if (t < 1f / 2.75f)
			return 7.5625f * t * t;
		if (t < 2f / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
