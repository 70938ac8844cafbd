using UnityEngine;

/// <summary>
/// The yes/no and message dialog of the town. InstanceJugeButton asks (0 equip, 9 level up) and
/// YesButton/NoButton answer; InstanceCloseButton shows a message with one close button.
/// </summary>
public class JugeButtonController : MonoBehaviour {

	public UILabel messegeText;
	public GameObject yesButton;
	public GameObject noButton;
	public GameObject closeButton;
	public SoundController soundControoler;
	public UnitDetealWindow unitDetealWindow;
	public SrchControoler srchControoler;
	// Set by the soldier-list plate that asks to level up; empty when the detail window asks.
	public UnitPlate unitPlate;

	int type;
	int param0;
	int param1;
	int param2;
	int closeNum;

	public void InstanceJugeButton(int _type, int _param0, int _param1, int _param2){
		type = _type;
		param0 = _param0;
		param1 = _param1;
		param2 = _param2;
		ShowButtons (true);
		switch (type) {
		case 0:
			if (GlobalParam.langage == 0) {
				messegeText.text = ItemData.ItemNameJp [param0] + "を装備しますか？";
			} else {
				messegeText.text = "Equip the " + ItemData.ItemNameEn [param0] + "?";
			}
			break;
		case 9:
			if (GlobalParam.langage == 0) {
				messegeText.text = param1 + "Gで" + UnitData.UnitNameJp [param0] + "のレベルを上げますか？";
			} else {
				messegeText.text = "Level up your " + UnitData.UnitNameEn [param0] + " for " + param1 + "G?";
			}
			break;
		}
	}

	public void InstanceCloseButton(int num){
		type = -1;
		closeNum = num;
		ShowButtons (false);
		switch (num) {
		case 0:
			if (GlobalParam.langage == 0) {
				messegeText.text = "新しい兵士が仲間になりました！";
			} else {
				messegeText.text = "A new soldier has joined you!";
			}
			break;
		case 1:
			if (GlobalParam.langage == 0) {
				messegeText.text = "今の国力ではこれ以上レベルを上げられません";
			} else {
				messegeText.text = "This unit can't level up any further yet.";
			}
			break;
		case 2:
			if (GlobalParam.langage == 0) {
				messegeText.text = "お金が足りないので雇えません";
			} else {
				messegeText.text = "You don't have enough gold to hire this unit.";
			}
			break;
		case 12:
			if (GlobalParam.langage == 0) {
				messegeText.text = "お金が足りないのでレベルを上げられません";
			} else {
				messegeText.text = "You don't have enough gold to level up.";
			}
			break;
		}
	}

	// 0: the level-up line after LevelUpDo, 1: back to the prompt once the banner hides.
	public void ShowText(int num){
		if (!gameObject.activeSelf || type != 9) {
			return;
		}
		switch (num) {
		case 0:
			yesButton.SetActive (false);
			noButton.SetActive (false);
			if (GlobalParam.langage == 0) {
				messegeText.text = UnitData.UnitNameJp [param0] + "のレベルが上がりました！";
			} else {
				messegeText.text = "Your " + UnitData.UnitNameEn [param0] + " leveled up!";
			}
			break;
		case 1:
			// Asks again at the new price, or says the cap is reached.
			if (unitPlate != null) {
				unitPlate.LevelUPButton ();
			}
			break;
		}
	}

	public void YesButton(){
		switch (type) {
		case 0:
			Close ();
			unitDetealWindow.SetQuiteItem (param0, param1, param2);
			break;
		case 9:
			if (unitPlate != null) {
				unitPlate.LevelUpDo ();
			} else {
				Close ();
				unitDetealWindow.LevelUpDo ();
			}
			break;
		}
	}

	public void NoButton(){
		int _type = type;
		Close ();
		if (_type == 0) {
			unitDetealWindow.CloseQuiteWindow ();
		}
	}

	public void CloseButton(){
		Close ();
		if (closeNum == 0) {
			srchControoler.CloseSrchWindow ();
		}
	}

	void ShowButtons(bool jugeFlg){
		gameObject.SetActive (true);
		yesButton.SetActive (jugeFlg);
		noButton.SetActive (jugeFlg);
		closeButton.SetActive (!jugeFlg);
	}

	void Close(){
		// A plate's level-up holds WindowOpenFlg until its dialog closes.
		if (unitPlate != null) {
			GlobalParam.WindowOpenFlg = false;
			unitPlate = null;
		}
		type = -1;
		gameObject.SetActive (false);
	}
}
