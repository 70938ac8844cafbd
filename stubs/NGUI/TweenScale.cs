// Small working replacement for NGUI's TweenScale, written from the scripts that use it: tweens the
// object's transform.localScale from "from" to "to".
using UnityEngine;

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Sample(float f)
	{
		transform.localScale = from * (1f - f) + to * f;
	}
}
