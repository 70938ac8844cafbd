// Small working replacement for NGUI's UITweener, written from the scripts that use it: while enabled it
// moves tweenFactor through 0..1 over duration seconds of scaled time (Time.deltaTime), in the direction
// last asked for, and samples the subclass's value between from and to. Once stops (enabled = false) at
// the end it was heading for; PingPong bounces between the ends.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style
	{
		Once,
		PingPong,
	}

	public Style style = Style.Once;
	public float duration = 1f;
	public float tweenFactor;

	// +1 plays towards "to", -1 towards "from".
	int mDirection = 1;

	public void PlayForward()
	{
		mDirection = 1;
		enabled = true;
	}

	public void PlayReverse()
	{
		mDirection = -1;
		enabled = true;
	}

	// Back to the start of the current direction (0 forward, 1 reverse), sampled at once.
	public void ResetToBeginning()
	{
		tweenFactor = mDirection < 0 ? 1f : 0f;
		Sample(tweenFactor);
	}

	void Update()
	{
		tweenFactor += (duration > 0f ? Time.deltaTime / duration : 1f) * mDirection;
		bool done = false;
		if (style == Style.PingPong)
		{
			if (tweenFactor > 1f)
			{
				tweenFactor = 2f - tweenFactor;
				mDirection = -1;
			}
			else if (tweenFactor < 0f)
			{
				tweenFactor = -tweenFactor;
				mDirection = 1;
			}
		}
		else
		{
			done = mDirection > 0 ? tweenFactor >= 1f : tweenFactor <= 0f;
		}
		if (tweenFactor > 1f) tweenFactor = 1f;
		if (tweenFactor < 0f) tweenFactor = 0f;
		Sample(tweenFactor);
		if (done) enabled = false;
	}

	// Applies the value at factor f (0 = from, 1 = to).
	protected abstract void Sample(float f);
}
