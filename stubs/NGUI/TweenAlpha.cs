// Small working replacement for NGUI's TweenAlpha, written from the scripts that use it: tweens the alpha
// of the widget (UILabel or UISprite) on the same object from "from" to "to". With no widget there it
// only keeps the value.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	public float value = 1f;

	protected override void Sample(float f)
	{
		value = from + (to - from) * f;
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.alpha = value;
	}
}
