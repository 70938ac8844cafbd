/*
 * Shows a confirmation window for raising one unit's level by one. It fills in the title, the
 * current and next level, the gold cost from the training controller and rows comparing values
 * before and after. On confirm it spends the gold and stores the new level in PlayerPrefs. Both
 * buttons do nothing while GlobalParam.showEffectFlg is set, and closing the window clears
 * GlobalParam.WindowOpenFlg.
 */
using UnityEngine;

public class UnitLevelUPWindow : MonoBehaviour {
	public UILabel[] text;
	public TraningControoler traningControoler;
	public Color[] color;

	public SoundController soundContorooler;
	public UILabel titleText;
	private Color defaltColor;
	public GameObject backSprite;
	public UILabel GoldLabel;
	int unitID;
	public GameObject LevelUpEff;

	void WindowOpen(int _unitID){
		Debug.Log (_unitID);

		backSprite.SetActive (true);
		unitID = _unitID;
		// Both arrays get half the label count. Index 5 is read below, so text needs at least 12
		// labels (12 / 2 = 6 slots).
		int[] befStatus = new int[text.Length / 2];
		int[] afterStatus = new int[text.Length / 2];

		if (GlobalParam.langage == 0) {
			titleText.text = "[772200]" + UnitData.UnitNameJp [_unitID] + "[-]";
		} else {
			titleText.text = "[772200]" + UnitData.UnitNameEn [_unitID] + "[-]";
		}

		// PlayerPrefs returns 0 for a unit with no saved level, so the labels then show Lv.0 and
		// Lv.1.
		text [0].text = "Lv." + PlayerPrefs.GetInt ("unitLevel" + unitID);
		text [1].text = "Lv." + (PlayerPrefs.GetInt ("unitLevel" + unitID) + 1);

		GoldLabel.text = "x" + traningControoler.GetLevelUpNeedGold (); 

		text [2].text = befStatus [1] + " kt";
		text [3].text = afterStatus [1] + " kt";
		// Each row is colored color[0] with a (+n) suffix when the value rises, color[1] with (-n)
		// when it falls, and color[2] when it is unchanged. For example, 10 to 12 shows 12 kt(+2).
		if (befStatus [1] < afterStatus [1]) {
			text [3].color = color [0];
			text [3].text += "(+" + (afterStatus [1] - befStatus [1]) + ")";
		}
		if (befStatus [1] > afterStatus [1]) {
			text [3].color = color [1];					
			text [3].text += "(-" + (befStatus [1] - afterStatus [1]) + ")";
		}
		if (befStatus [1] == afterStatus [1]) {
			text [3].color = color [2];					
		}

		text [4].text = befStatus [4].ToString ();
		text [5].text = afterStatus [4].ToString ();
		if (befStatus [4] < afterStatus [4]) {
			text [5].color = color [0];
			text [5].text += "(+" + (afterStatus [4] - befStatus [4]) + ")";
		}
		if (befStatus [4] > afterStatus [4]) {
			text [5].color = color [1];					
			text [5].text += "(-" + (befStatus [4] - afterStatus [4]) + ")";
		}
		if (befStatus [4] == afterStatus [4]) {
			text [5].color = color [2];					
		}

		text [6].text = befStatus [5].ToString ();
		text [7].text = afterStatus [5].ToString ();
		if (befStatus [5] < afterStatus [5]) {
			text [7].color = color [0];
			text [7].text += "(+" + (afterStatus [5] - befStatus [5]) + ")";
		}
		if (befStatus [5] > afterStatus [5]) {
			text [7].color = color [1];					
			text [7].text += "(-" + (befStatus [5] - afterStatus [5]) + ")";
		}
		if (befStatus [5] == afterStatus [5]) {
			text [7].color = color [2];					
		}

	}
	public void YesButton(){
		if (!GlobalParam.showEffectFlg) {
			// The gold is deducted, then the new level and gold total are written to PlayerPrefs
			// before the effect starts. The window stays open.
			if (GlobalParam.haveGold >= traningControoler.GetLevelUpNeedGold ()) {
				GlobalParam.haveGold -= traningControoler.GetLevelUpNeedGold ();
				PlayerPrefs.SetInt ("unitLevel" + unitID, PlayerPrefs.GetInt ("unitLevel" + unitID) + 1);
				PlayerPrefs.SetInt ("HaveGold", GlobalParam.haveGold);
				LevelUpEff.SetActive (true);
				LevelUpEff.SendMessage ("ShowEffect");
			} else {
				// With too little gold nothing is spent or saved.
				traningControoler.NoMoneyText ();
			}
		}
	}
	public void NoButton(){
		if (!GlobalParam.showEffectFlg) {
			gameObject.SetActive (false);
			backSprite.SetActive (false);
			GlobalParam.WindowOpenFlg = false;
		}
	}
}
