/*
 * Drives the training dialogue. Each method stops the label's typewriter, sets Japanese or English
 * text by GlobalParam.langage, and restarts the typing. The max-level, finish and no-gold messages
 * are followed by timed calls that return to the default prompt. The finish and no-gold paths also
 * set showEffectFlg and hide the level-up window; FinishTextEnd clears that flag and WindowOpenFlg
 * after 1.5 s.
 */
using UnityEngine;

public class TraningControoler : MonoBehaviour {
	public GameObject LevelUpWindow;
	public UILabel text;

	public UnitWindowController unitWindowControoler;
	int unitID;



	public void OpenLvelUpWindow(int _unitID){
		unitID = _unitID;
		int unitLevel = PlayerPrefs.GetInt ("unitLevel" + unitID);
		int needGold = GetLevelUpNeedGold ();
		// Finish cuts off a half-typed message before the text is replaced, and ResetToBeginning
		// then types the new one.
		text.gameObject.GetComponent<TypewriterEffect> ().Finish();
		if (GlobalParam.langage == 0) {
			// The Japanese offer shows the resulting head count: data column 8 plus the stored
			// UnitUseNum plus one, for example 4 + 2 + 1 = 7. The English text leaves the count
			// out.
			text.text = "マリス：\n"+
				"[fff700]"+ needGold + "G[-]で"+
					UnitData.UnitNameJp [unitID] +
					"[-]の人数を"+
					(UnitData.UnitDatas [unitID, 8] +
						PlayerPrefs.GetInt ("UnitUseNum" + unitID) +
						1) +
					"人にしますか？";
		} else {
			text.text = "Zordan:\n"+
				"Do you want to train "+
					UnitData.UnitNameEn [unitID] +
					" with [fff700]" + needGold + "G[-]?";
		}
		text.gameObject.GetComponent<TypewriterEffect> ().ResetToBeginning();

	}

	public void MaxLevelText(int unitID){
		text.gameObject.GetComponent<TypewriterEffect> ().Finish();
		if (GlobalParam.langage == 0) {
			text.text =
					"ゾルダン：\n"+
					UnitData.UnitNameJp [unitID] +
					"はこれ以上鍛えられんわい！";
		} else {
			text.text =
				"Zordan:\nI can't train "+
					UnitData.UnitNameEn [unitID] +
					" any further!";	
		}
		text.gameObject.GetComponent<TypewriterEffect> ().ResetToBeginning();
		// After two seconds the default prompt replaces the max-level message.
		Invoke ("ShowText", 2f);
	}

	public void ShowText()
	{
		text.gameObject.GetComponent<TypewriterEffect>().Finish();
		if (GlobalParam.langage == 0) {
			text.text = "装備を変更したり、兵数を増やしたいユニットを選んでください";
		} else {
			text.text = "Zordan:\nSo now, who wants to be trained today?";

		}
		text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
	}

	public void ShowFinishText()
	{
		LevelUpWindow.SetActive (false);
		GlobalParam.showEffectFlg = true;

		text.gameObject.GetComponent<TypewriterEffect>().Finish();
		if (GlobalParam.langage == 0) {
			text.text = "ゾルダン：\nガッツリ鍛えてやったわい！";
		} else {
			text.text = "Zordan:\nI'm gonna train 'em good and hard!";
		}
		text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
		Invoke ("FinishTextEnd", 1.5f);
	}

	//金がない場合
	public void NoMoneyText()
	{
		LevelUpWindow.SetActive (false);
		GlobalParam.showEffectFlg = true;

		text.gameObject.GetComponent<TypewriterEffect>().Finish();
		if (GlobalParam.langage == 0) {
			text.text = "ゾルダン：\n金が足りんわい！";
		} else {
			text.text = "Zordan:\nYou don't have enough gold!";
		}
		text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
		Invoke ("FinishTextEnd", 1.5f);
	}

	void FinishTextEnd(){
		GlobalParam.WindowOpenFlg = false;
		GlobalParam.showEffectFlg = false;
		ShowText();
	}

	public int GetLevelUpNeedGold(){
		// The stored level squared is multiplied by zero, so the price OpenLvelUpWindow shows is
		// 0G for every level.
		return PlayerPrefs.GetInt ("unitLevel" + unitID) * PlayerPrefs.GetInt ("unitLevel" + unitID) * 0;
	}
	public void CloseWindow(){
		gameObject.SetActive (false);
	}
}
