// Stand-in for NGUI 3.x's tweens and event delegates (global namespace): UITweener, TweenAlpha,
// TweenPosition, TweenScale and EventDelegate. A tween runs over time in its Update as NGUI's does
// (delay, duration, easing method, then the animation curve) and, when it is done, disables itself
// and calls its onFinished delegates (one-shot ones are removed).
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	/// <summary>
	/// Only a delegate is held here. NGUI's EventDelegate also keeps a target and a method name, so
	/// it can call a method picked in the inspector; that is not possible with this stub.
	/// </summary>
	Callback m_Callback;
	internal bool m_OneShot;

	EventDelegate(Callback callback)
	{
		m_Callback = callback;
	}

	// Adds the callback once: an equal one already in the list is returned instead.
	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null)
			return null;
		foreach (EventDelegate existing in list)
			if (existing != null && existing.m_Callback == callback)
				return existing;
		EventDelegate ed = new EventDelegate(callback);
		ed.m_OneShot = oneShot;
		list.Add(ed);
		return ed;
	}

	internal static void Execute(List<EventDelegate> list)
	{
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				if (del.m_Callback != null)
					del.m_Callback();
				if (i >= list.Count)
					break;
				if (list[i] != del)
					continue;
				if (del.m_OneShot)
				{
					list.RemoveAt(i);
					continue;
				}
			}
			++i;
		}
	}
}

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut,
		BounceIn,
		BounceOut
	}

	static UITweener s_Current;

	public Method method = Method.Linear;
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	bool m_TweenStarted;
	float m_StartTime;
	float m_Duration;
	float m_AmountPerDelta = 1000f;
	float m_Factor;

	float amountPerDelta
	{
		get
		{
			if (m_Duration != duration)
			{
				m_Duration = duration;
				m_AmountPerDelta = Math.Abs(duration > 0f ? 1f / duration : 1000f) * Math.Sign(m_AmountPerDelta);
			}
			return m_AmountPerDelta;
		}
	}

	void Start()
	{
		Update();
	}

	/// <summary>
	/// Plays once only. NGUI's UITweener also has Loop and PingPong styles; this stub always clamps
	/// at the end, disables itself and runs onFinished.
	/// </summary>
	void Update()
	{
		float delta = Time.deltaTime;
		float time = Time.time;
		if (!m_TweenStarted)
		{
			m_TweenStarted = true;
			m_StartTime = time + delay;
		}
		if (time < m_StartTime)
			return;
		m_Factor += amountPerDelta * delta;
		if (duration == 0f || m_Factor > 1f || m_Factor < 0f)
		{
			m_Factor = Mathf.Clamp01(m_Factor);
			Sample(m_Factor, true);
			enabled = false;
			if (s_Current == null)
			{
				s_Current = this;
				try
				{
					List<EventDelegate> finished = onFinished;
					onFinished = new List<EventDelegate>();
					EventDelegate.Execute(finished);
					foreach (EventDelegate ed in finished)
						if (ed != null && !ed.m_OneShot && !onFinished.Contains(ed))
							onFinished.Add(ed);
				}
				finally
				{
					s_Current = null;
				}
			}
		}
		else
		{
			Sample(m_Factor, false);
		}
	}

	internal void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		const float pi = (float)Math.PI;
		switch (method)
		{
		case Method.EaseIn:
			val = 1f - (float)Math.Sin(0.5f * pi * (1f - val));
			break;
		case Method.EaseOut:
			val = (float)Math.Sin(0.5f * pi * val);
			break;
		case Method.EaseInOut:
			val = val - (float)Math.Sin(val * 2f * pi) / (2f * pi);
			break;
		case Method.BounceIn:
			val = Bounce(val);
			break;
		case Method.BounceOut:
			val = 1f - Bounce(1f - val);
			break;
		}
		OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
	}

	static float Bounce(float val)
	{
		if (val < 0.363636f)
			return 7.5685f * val * val;
		if (val < 0.727272f)
			return 7.5625f * (val -= 0.545454f) * val + 0.75f;
		if (val < 0.90909f)
			return 7.5625f * (val -= 0.818181f) * val + 0.9375f;
		return 7.5625f * (val -= 0.9545454f) * val + 0.984375f;
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public void PlayForward()
	{
		m_AmountPerDelta = Math.Abs(amountPerDelta);
		enabled = true;
		Update();
	}

	public void ResetToBeginning()
	{
		m_TweenStarted = false;
		m_Factor = amountPerDelta < 0f ? 1f : 0f;
		Sample(m_Factor, false);
	}

	internal static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
			comp = go.AddComponent<T>();
		comp.m_TweenStarted = false;
		comp.duration = duration;
		comp.m_Factor = 0f;
		comp.m_AmountPerDelta = Math.Abs(comp.amountPerDelta);
		comp.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
		comp.enabled = true;
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	internal float to = 1f;

	float value
	{
		get
		{
			UIRect rect = GetComponent<UIRect>();
			if (rect != null)
				return rect.alpha;
			SpriteRenderer sr = GetComponent<SpriteRenderer>();
			if (sr != null)
				return sr.color.a;
			rect = GetComponentInChildren<UIRect>();
			return rect != null ? rect.alpha : 1f;
		}
		set
		{
			UIRect rect = GetComponent<UIRect>();
			SpriteRenderer sr = rect == null ? GetComponent<SpriteRenderer>() : null;
			if (rect == null && sr == null)
				rect = GetComponentInChildren<UIRect>();
			if (rect != null)
			{
				rect.alpha = value;
			}
			else if (sr != null)
			{
				Color c = sr.color;
				c.a = value;
				sr.color = c;
			}
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from + (to - from) * Mathf.Clamp01(factor);
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

public class TweenPosition : UITweener
{
	internal Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localPosition = from * (1f - factor) + to * factor;
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = comp.transform.localPosition;
		comp.to = pos;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

public class TweenScale : UITweener
{
	internal Vector3 from = Vector3.one;
	internal Vector3 to = Vector3.one;

	public Vector3 value
	{
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = from * (1f - factor) + to * factor;
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = comp.value;
		comp.to = scale;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
