/*
 * Wraps the Begin calls of NGUI's TweenAlpha, TweenPosition and TweenScale and then sets the delay
 * and start value that Begin doesn't take. Begin starts from the object's current value, so every
 * setter given a from overrides that start. setTweenScaleUp scales from zero up to the object's
 * present localScale.
 */
using UnityEngine;

// Starts NGUI's tweens on an object.
public class TweenScript : Singleton<TweenScript>
{
	public TweenAlpha setTweenAlpha(GameObject go, float delay, float duration, float from, float to)
	{
		TweenAlpha tween = TweenAlpha.Begin(go, duration, to);
		tween.from = from;
		tween.delay = delay;
		return tween;
	}

	public TweenPosition setTweenPosition(GameObject go, float delay, float duration, Vector3 from, Vector3 to)
	{
		TweenPosition tween = setTweenPosition(go, delay, duration, to);
		tween.from = from;
		return tween;
	}

	public TweenPosition setTweenPosition(GameObject go, float delay, float duration, Vector3 to)
	{
		TweenPosition tween = TweenPosition.Begin(go, duration, to);
		tween.delay = delay;
		return tween;
	}

	public TweenScale setTweenScaleCharacter(GameObject go, float delay, float duration, Vector3 from, Vector3 to)
	{
		TweenScale tween = TweenScale.Begin(go, duration, to);
		tween.from = from;
		tween.delay = delay;
		return tween;
	}

	// A popup grows from nothing to its size.
	public TweenScale setTweenScaleUp(GameObject go, float delay, float duration)
	{
		return setTweenScaleCharacter(go, delay, duration, Vector3.zero, go.transform.localScale);
	}

	// Calls the target's method with the tweened object.
	public EventDelegate setEventDelegate(GameObject go, MonoBehaviour target, string method)
	{
		EventDelegate eventDelegate = new EventDelegate(target, method);
		// The method must take at least one parameter, because this line doesn't check the way
		// Scenes.Handler does.
		eventDelegate.parameters[0].obj = go;
		return eventDelegate;
	}
}
