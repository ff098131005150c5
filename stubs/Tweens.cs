// Stand-in for the tween libraries the game calls in the global namespace: LeanTween (LeanTween, LTDescr,
// LeanTweenType) and iTween. Each tween moves its value over the frames that EngineHost steps (scaled time,
// or real time where asked) and then runs its completion; the ease types are kept, the motion is linear.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeInBack, easeOutBack, easeInQuad, easeOutQuad, easeInOutSine, easeSpring }

// One running tween: from the value at its start (after its delay) to its end, over its time.
public class LTDescr
{
	internal GameObject target;
	internal Func<Vector3> get;
	internal Action<Vector3> set;
	internal Func<Vector3, Vector3> end;
	internal Vector3 from, to;
	internal float time, delay, elapsed;
	internal bool realTime, begun;
	internal Action onComplete;
	internal LeanTweenType ease;

	public LTDescr setEase(LeanTweenType type) { ease = type; return this; }
	public LTDescr setOnComplete(Action action) { onComplete = action; return this; }
	public LTDescr setUseEstimatedTime(bool useEstimatedTime) { realTime = useEstimatedTime; return this; }
	public LTDescr setDelay(float seconds) { delay = seconds; return this; }

	// Moves the value by one frame; returns whether the tween is over.
	internal bool Advance()
	{
		if (target == null) return true;
		float dt = realTime ? Time.unscaledDeltaTime : Time.deltaTime;
		if (delay > 0f) { delay -= dt; return false; }
		if (!begun) { begun = true; from = get(); to = end(from); }
		elapsed += dt;
		float t = time <= 0f ? 1f : Math.Min(1f, elapsed / time);
		set(Vector3.LerpUnclamped(from, to, t));
		if (t < 1f) return false;
		if (onComplete != null) onComplete();
		return true;
	}
}

public static class LeanTween
{
	static readonly List<LTDescr> running = new List<LTDescr>();

	internal static void Clear() { running.Clear(); }

	internal static void Advance()
	{
		foreach (LTDescr d in running.ToArray())
		{
			bool over;
			try { over = d.Advance(); }
			catch (Exception e) { EngineHost.Errors.Add(e); Console.WriteLine("Exception: " + e); over = true; }
			if (over) running.Remove(d);
		}
	}

	static LTDescr Add(GameObject go, float time, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end)
	{
		LTDescr d = new LTDescr();
		d.target = go; d.time = time; d.get = get; d.set = set; d.end = end;
		running.Add(d);
		return d;
	}

	public static LTDescr scale(GameObject go, Vector3 to, float time)
	{
		Transform t = go.transform;
		return Add(go, time, () => t.localScale, v => t.localScale = v, v => to);
	}

	public static LTDescr moveLocal(GameObject go, Vector3 to, float time)
	{
		Transform t = go.transform;
		return Add(go, time, () => t.localPosition, v => t.localPosition = v, v => to);
	}

	public static LTDescr moveLocalX(GameObject go, float to, float time)
	{
		Transform t = go.transform;
		return Add(go, time, () => t.localPosition, v => t.localPosition = v, v => new Vector3(to, v.y, v.z));
	}

	public static LTDescr moveLocalY(GameObject go, float to, float time)
	{
		Transform t = go.transform;
		return Add(go, time, () => t.localPosition, v => t.localPosition = v, v => new Vector3(v.x, to, v.z));
	}

	public static LTDescr rotateLocal(GameObject go, Vector3 to, float time)
	{
		Transform t = go.transform;
		return Add(go, time, () => t.localEulerAngles, v => t.localEulerAngles = v, v => to);
	}
}

public static class iTween
{
	public enum EaseType { linear, easeInCubic, easeOutQuart, easeOutElastic }

	class Run
	{
		public LTDescr tween;
		public GameObject completeTarget, updateTarget;
		public string onComplete, onUpdate;
		public object completeParams;
	}

	static readonly List<Run> running = new List<Run>();

	internal static void Clear() { running.Clear(); }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	internal static void Advance()
	{
		foreach (Run r in running.ToArray())
		{
			bool over;
			try
			{
				over = r.tween.Advance();
				if (r.onUpdate != null && r.tween.begun && r.updateTarget != null)
					r.updateTarget.SendMessage(r.onUpdate, r.tween.get().x);
				if (over && r.onComplete != null && r.completeTarget != null)
					r.completeTarget.SendMessage(r.onComplete, r.completeParams);
			}
			catch (Exception e) { EngineHost.Errors.Add(e); Console.WriteLine("Exception: " + e); over = true; }
			if (over) running.Remove(r);
		}
	}

	static float F(Hashtable h, string key, float otherwise) { return h.ContainsKey(key) ? Convert.ToSingle(h[key]) : otherwise; }

	// The value named by key (a Vector3), else the x, y, z keys over the given vector.
	static Vector3 V(Hashtable h, string key, Vector3 v)
	{
		if (h.ContainsKey(key)) return (Vector3)h[key];
		return new Vector3(F(h, "x", v.x), F(h, "y", v.y), F(h, "z", v.z));
	}

	/// <summary>
	/// Only the time, delay and callback keys are read. The easetype, looptype and speed keys are
	/// ignored, so every iTween here runs once and linearly, whereas iTween's default ease is
	/// easeOutExpo.
	/// </summary>
	static void Add(GameObject go, Hashtable h, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end)
	{
		LTDescr d = new LTDescr();
		d.target = go; d.get = get; d.set = set; d.end = end;
		d.time = F(h, "time", 1f);
		d.delay = F(h, "delay", 0f);
		Run r = new Run();
		r.tween = d;
		r.onComplete = h["oncomplete"] as string;
		r.completeTarget = h.ContainsKey("oncompletetarget") ? (GameObject)h["oncompletetarget"] : go;
		r.completeParams = h["oncompleteparams"];
		r.onUpdate = h["onupdate"] as string;
		r.updateTarget = h.ContainsKey("onupdatetarget") ? (GameObject)h["onupdatetarget"] : go;
		running.Add(r);
	}

	static bool Local(Hashtable h) { return h.ContainsKey("islocal") && (bool)h["islocal"]; }

	static void Position(GameObject go, Hashtable h, Func<Vector3, Vector3> end)
	{
		Transform t = go.transform;
		if (Local(h)) Add(go, h, () => t.localPosition, v => t.localPosition = v, end);
		else Add(go, h, () => t.position, v => t.position = v, end);
	}

	public static void MoveTo(GameObject go, Hashtable h) { Position(go, h, v => V(h, "position", v)); }

	public static void MoveBy(GameObject go, Hashtable h)
	{
		Transform t = go.transform;
		Add(go, h, () => t.localPosition, v => t.localPosition = v, v => v + V(h, "amount", Vector3.zero));
	}

	public static void MoveFrom(GameObject go, Hashtable h)
	{
		Transform t = go.transform;
		Vector3 back = Local(h) ? t.localPosition : t.position;
		Vector3 start = V(h, "position", back);
		if (Local(h)) t.localPosition = start; else t.position = start;
		Position(go, h, v => back);
	}

	public static void ScaleTo(GameObject go, Hashtable h)
	{
		Transform t = go.transform;
		Add(go, h, () => t.localScale, v => t.localScale = v, v => V(h, "scale", v));
	}

	public static void ScaleFrom(GameObject go, Hashtable h)
	{
		Transform t = go.transform;
		Vector3 back = t.localScale;
		t.localScale = V(h, "scale", back);
		Add(go, h, () => t.localScale, v => t.localScale = v, v => back);
	}

	public static void RotateTo(GameObject go, Hashtable h)
	{
		Transform t = go.transform;
		Add(go, h, () => t.localEulerAngles, v => t.localEulerAngles = v, v => V(h, "rotation", v));
	}

	public static void RotateBy(GameObject go, Hashtable h)
	{
		Transform t = go.transform;
		Add(go, h, () => t.localEulerAngles, v => t.localEulerAngles = v, v => v + V(h, "amount", Vector3.zero) * 360f);
	}

	// Shakes and comes back to where it was: the rotation ends as it began.
	public static void ShakeRotation(GameObject go, Hashtable h)
	{
		Transform t = go.transform;
		Add(go, h, () => t.localEulerAngles, v => t.localEulerAngles = v, v => v);
	}

	public static void ValueTo(GameObject go, Hashtable h)
	{
		Vector3 value = new Vector3(F(h, "from", 0f), 0f, 0f);
		Add(go, h, () => value, v => value = v, v => new Vector3(F(h, "to", 0f), 0f, 0f));
	}
}
