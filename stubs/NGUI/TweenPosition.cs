// Small working replacement for NGUI's TweenPosition, written from the scripts that use it: tweens the
// object's transform.localPosition from "from" to "to".
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public void SetStartToCurrentValue()
	{
		from = transform.localPosition;
	}

	public void SetEndToCurrentValue()
	{
		to = transform.localPosition;
	}

	protected override void Sample(float f)
	{
		transform.localPosition = from * (1f - f) + to * f;
	}
}
