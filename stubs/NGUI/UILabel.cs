// Small working replacement for NGUI's UILabel, written from the scripts that use it:
// it keeps the text and the style values the scripts set. Nothing is drawn.
using UnityEngine;

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 16;
	public Color gradientTop = new Color(1f, 1f, 1f, 1f);
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f, 1f);
	public Color effectColor = new Color(0f, 0f, 0f, 1f);
}
