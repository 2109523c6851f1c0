// Replacement of NGUI's tweens (UITweener, TweenAlpha, TweenPosition, TweenScale): NGUI is outside
// code that no registry serves. A tween waits its delay, moves its value over its duration in Update,
// then disables itself and runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float delay;

	public float duration = 1f;

	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mStartTime = -1f;

	void Update()
	{
		if(mStartTime < 0f)
		{
			// The clock here is the scaled Time.time, so a timeScale of 0 holds the tween still,
			// unlike NGUI's tweens, which by default ignore the time scale.
			mStartTime = Time.time + delay;
		}
		if(Time.time < mStartTime)
		{
			return;
		}
		// Progress is linear and plays once, unlike NGUI's tweens, which also offer easing curves
		// and loop or ping-pong styles.
		float factor = duration > 0f ? Mathf01((Time.time - mStartTime) / duration) : 1f;
		Sample(factor);
		if(factor >= 1f)
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	static float Mathf01(float value)
	{
		return value < 0f ? 0f : value > 1f ? 1f : value;
	}

	protected abstract void Sample(float factor);

	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if(comp == null)
		{
			comp = go.AddComponent<T>();
		}
		comp.mStartTime = -1f;
		comp.duration = duration;
		comp.enabled = true;
		return comp;
	}

	// A tween without duration takes its end value at once.
	protected static T Started<T>(T comp) where T : UITweener
	{
		if(comp.duration <= 0f)
		{
			comp.Sample(1f);
			comp.enabled = false;
		}
		return comp;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;

	public float to = 1f;

	float mValue = 1f;

	public float value
	{
		get { UIWidget widget = GetComponent<UIWidget>(); return widget != null ? widget.alpha : mValue; }
		set
		{
			mValue = value;
			UIWidget widget = GetComponent<UIWidget>();
			if(widget != null)
			{
				widget.alpha = value;
			}
		}
	}

	protected override void Sample(float factor)
	{
		value = from + (to - from) * factor;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		return Started(comp);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;

	public Vector3 to;

	protected override void Sample(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = go.transform.localPosition;
		comp.to = pos;
		return Started(comp);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;

	public Vector3 to = Vector3.one;

	protected override void Sample(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = go.transform.localScale;
		comp.to = scale;
		return Started(comp);
	}
}
