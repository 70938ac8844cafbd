/*
 * Sets up a floating battle label from a number and a type code. ShowText picks the text, the
 * UnitHUD movement style and an index into the color array, and applies that color last. Damage
 * types scale the font by the size of the number, buff and debuff types switch on the sign of num,
 * and status types pick a label by GlobalParam.langage. MISS, gold and item labels schedule their
 * own destruction; the rest are left alive here.
 */
using UnityEngine;

public class TextLavel : MonoBehaviour
{
	/// <summary>
	/// Indexed by colorID, which reaches 8 for MISS, so it needs at least nine entries.
	/// </summary>
	public Color[] color;
    
	public void ShowText (int num,int type){
		// Any type with no case keeps colorID 0 and leaves the label text unchanged, so it is only
		// recolored with color[0].
		int colorID = 0;
		float ratio = 1;
		switch (type) {
		case -1:		// MISS
			GetComponent<UILabel> ().text = "MISS";
			GetComponent<UnitHUD> ().moveType = 3;
			Destroy (gameObject, 0.8f);
			colorID = 8;
			break;
		
		case 0:			//normal
			GetComponent<UILabel> ().text = num.ToString ();
			// Thresholds are checked from the largest down, so the first match wins; e.g. 1200
			// gives 1.75 and a font size of 20 becomes 35, while values under 100 keep ratio 1.
			if (num >= 5000) {
				ratio = 2;
			} else if (num >= 1000) {
				ratio = 1.75f;
			} else if (num >= 500) {
				ratio = 1.5f;
			} else if (num >= 100) {
				ratio = 1.25f;
			}
			// The int cast truncates, so size 30 times 1.25 gives 37, not 38.
			GetComponent<UILabel> ().fontSize = (int)(GetComponent<UILabel> ().fontSize * ratio);
			GetComponent<TweenScale> ().PlayForward ();
			GetComponent<UnitHUD> ().moveType = 1;
			break;
			
		
		// Critical hits scale exactly like normal damage but use moveType 2 and the second color.
		case 1:			//cri
			GetComponent<UILabel> ().text = num.ToString ();
			if (num >= 5000) {
				ratio = 2;
			} else if (num >= 1000) {
				ratio = 1.75f;
			} else if (num >= 500) {
				ratio = 1.5f;
			} else if (num >= 100) {
				ratio = 1.25f;
			}
			GetComponent<UILabel> ().fontSize = (int)(GetComponent<UILabel> ().fontSize *ratio);
			GetComponent<TweenScale> ().PlayForward ();
			GetComponent<UnitHUD> ().moveType = 2;
			colorID = 1;
			break;

		case 3:			// ATK
			// Zero counts as a decrease, so num 0 shows DOWN; the same sign rule holds in every
			// buff case from 3 to 8.
			if (num > 0) {
				GetComponent<UILabel> ().text = "ATK UP";
				GetComponent<UnitHUD> ().moveType = 2;
				colorID = 2;
			} else {
				GetComponent<UILabel> ().text = "ATK DOWN";
				GetComponent<UnitHUD> ().moveType = 3;
				colorID = 3;
			}
			break;
		case 4: 		// DEF
			if (num > 0) {
				GetComponent<UILabel> ().text = "DEF UP";
				GetComponent<UnitHUD> ().moveType = 2;
				colorID = 2;
			} else {
				GetComponent<UILabel> ().text = "DEF DOWN";
				
				GetComponent<UnitHUD> ().moveType = 3;
				colorID = 3;
			}
			break;
		case 5: 		//SPD
			if (num > 0) {
				GetComponent<UILabel> ().text = "SPEED UP";
				GetComponent<UnitHUD> ().moveType = 2;
				colorID = 2;
			} else {
				GetComponent<UILabel> ().text = "SPEED DOWN";
				
				GetComponent<UnitHUD> ().moveType = 3;
				colorID = 3;
			}
			break;
		case 6: 		//HIT SPD
			if (num > 0) {
				GetComponent<UILabel> ().text = "ATTACK\nSPEED UP";
				GetComponent<UnitHUD> ().moveType = 2;
				colorID = 2;
			} else {
				GetComponent<UILabel> ().text = "ATTACK\nSPEED DOWN";
				GetComponent<UnitHUD> ().moveType = 3;
				colorID = 3;
			}
			break;
		case 7: 		//ATK DEF
			if (num > 0) {
				GetComponent<UILabel> ().text = "ATK & DEF\nUP";
				GetComponent<UnitHUD> ().moveType = 2;
				colorID = 2;
			} else {
				GetComponent<UILabel> ().text = "ATK & DEF\nDOWN";
				GetComponent<UnitHUD> ().moveType = 3;
				colorID = 3;
			}
			break;
		case 8: 		//ATK SPD
			if (num > 0) {
				GetComponent<UILabel> ().text = "ATTACK & MOVE\nSPEED UP";
				GetComponent<UnitHUD> ().moveType = 2;
				colorID = 2;
			} else {
				GetComponent<UILabel> ().text = "ATTACK & MOVE\nSPEED DOWN";
				GetComponent<UnitHUD> ().moveType = 3;
				colorID = 3;
			}
			break;

		case 11:		//PARALYSIS
			// A langage of 0 selects the first label; any other value selects the English text.
			if (GlobalParam.langage == 0) {
				GetComponent<UILabel> ().text = "マヒ";
			} else {
				GetComponent<UILabel> ().text = "Paralysis";
			}
			GetComponent<UnitHUD> ().moveType = 3;
			colorID = 4;
			break;
		case 12:		//CONFUSION
			if (GlobalParam.langage == 0) {
				GetComponent<UILabel> ().text = "混乱";
			} else {
				GetComponent<UILabel> ().text = "confusion";
			}
			GetComponent<UnitHUD> ().moveType = 3;
			colorID = 5;
			break;
		case 13:		//SILENCE
			if (GlobalParam.langage == 0) {
				GetComponent<UILabel> ().text = "封印";
			} else {
				GetComponent<UILabel> ().text = "sealed";
			}
			GetComponent<UnitHUD> ().moveType = 3;
			colorID = 6;
			break;
		case 14:		//POISON
			if (GlobalParam.langage == 0) {
				GetComponent<UILabel> ().text = "毒";
			} else {
				GetComponent<UILabel> ().text = "Poison";
			}
			GetComponent<UnitHUD> ().moveType = 3;
			colorID = 7;
			break;

		case 20:		// GAINED GOLD
			GetComponent<UILabel> ().text = "Gold +"+num.ToString();
			GetComponent<UnitHUD> ().moveType = 6;
			colorID = 2;
			Destroy (gameObject, 1.25f);
			break;

		case 21:		//Item get
			Debug.Log(num);
			// num is used as an index into ItemData.ItemNameJp, so it must be a valid item index.
			GetComponent<UILabel> ().text = ItemData.ItemNameJp[num] + "GET";
			GetComponent<UnitHUD> ().moveType = 6;
			colorID = 2;
			Destroy (gameObject, 1.25f);
			break;
			
		}
		GetComponent<UILabel> ().color = color[colorID];
	} 
}
