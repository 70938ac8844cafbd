// Small working replacement for NGUI's UISprite, written from the scripts that use it:
// it keeps the sprite name; colour, alpha and depth come from UIWidget. Nothing is drawn.
using UnityEngine;

public class UISprite : UIWidget
{
	public string spriteName = "";
}
