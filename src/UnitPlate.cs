/*
 * Fills one row of a scrolling unit list and handles its buttons. InstancePlate reads stats from
 * GetState and UnitData and sets labels, colors and a button whose role depends on the page type
 * (0 to 3). DesideButton either builds party changes through the selection state shared on
 * UnitWindowController, or, for type 3, starts a level-up through JugeButtonController. A
 * coroutine recycles the plate: once it is out of view past a height limit, it jumps skipCount
 * rows and refills itself from the entry skipCount away. GlobalParam.WindowOpenFlg blocks the
 * buttons while a window is open.
 */
using UnityEngine;
using System.Collections;
using System;

public class UnitPlate : MonoBehaviour {
	//UILabel類
	public UILabel nameText;
	public UILabel[] paramText;
	public UILabel LevelText;
	public UISprite charaSprite;
	public UILabel jobLabel;
	public UnitDetealWindow detealWindow;
	public UnitWindowController unitWindowControoler;
	public TraningControoler traningControoler;

	int unitID;
	int listIndex;
	/// <summary>
	/// Index into GetState.unitDataList; recycling moves it by skipCount.
	/// </summary>
	int memberDataIndex;
	//選んでるか
	public bool choiceFlg;
	public UILabel[] buttonText;
	public GameObject button;
	private Vector3 defaltPos;
	private int unitDetealType;
	public GameObject infoButton;
	public GameObject menberMark;
	public Color[] buttonColor;
	public Color[] typeColor;
	/// <summary>
	/// Vertical gap between rows. Row n sits plateMargin * n below startPlate, so row 3 is 1.41
	/// below.
	/// </summary>
	float plateMargin = 0.47f;
	public UILabel posLabel;
	public UILabel defaltNumLabel;
	public UISprite backPlateSprite;
	public Color[] backSpriteColor;
	public Color[] typeColor2;
	/// <summary>
	/// How many entries, and rows, a recycled plate jumps at once.
	/// </summary>
	int skipCount = 7;
	/// <summary>
	/// Seconds between passes of the visibility loop.
	/// </summary>
	private float upDateTime = 0.05f;

	public GameObject pos;
	/// <summary>
	/// Row the plate occupies, used to compute its position from startPlate.
	/// </summary>
	public int posIndex;
	public GameObject startPlate;
	/// <summary>
	/// Set when the main camera draws the plate and cleared after each pass, so it means the plate
	/// was seen since the last check.
	/// </summary>
	bool _isRendered = false;
	public JugeButtonController jugeButtonControoler;
	public GameObject levelUpObj;
	public GameObject getDevelopPointEff;
	/// <summary>
	/// The coroutine is started by name and keeps looping while this object stays active.
	/// </summary>
	public void StartUpDateCoroutine(){
		//コルーチン開始
		StartCoroutine("UpdateFanction");
	}
	/// <summary>
	/// Called for the first layout and again on every recycle or refresh, so it resets every label,
	/// button and mark rather than keeping earlier values.
	/// </summary>
	public void InstancePlate(int _listIndex , int _memberDataIndex , int type){
		unitDetealType = type;
		listIndex = _listIndex;
		memberDataIndex = _memberDataIndex;
		// The unit comes from the data list entry, not from the row position.
		unitID = GetState.unitDataList [memberDataIndex].ID;
		int[] state = GetState.GetUnitStatsu (true , unitID);
		charaSprite.spriteName = "Unit_" + UnitData.UnitDatas [unitID, 0];
		defaltPos = gameObject.transform.position;
		// The grade in column 16 starts at 1: grade 1 picks color index 0. Grades must therefore
		// be at least 1, and the color arrays must be as long as the highest grade.
		backPlateSprite.color = backSpriteColor [UnitData.UnitDatas [unitID, 16]-1];
		if (GlobalParam.langage == 0) {
			nameText.text = UnitData.UnitNameJp [unitID];
			posLabel.text = "グレード";
		} else {
			nameText.text = UnitData.UnitNameEn [unitID];
			posLabel.text = "Grade";
		}
		posLabel.text += UnitData.UnitDatas [unitID, 16].ToString ();
		//レアリティ色を転送！
		posLabel.GetComponentInChildren<UISprite>().color = typeColor[UnitData.UnitDatas [unitID, 16]-1];
		//レアリティ文字色を転送！
		posLabel.effectColor = typeColor2[UnitData.UnitDatas [unitID, 16]-1];

		paramText [0].text = state [0].ToString ();
		paramText [1].text = state [1].ToString ();
		paramText [2].text = state [2].ToString ();
		LevelText.text = PlayerPrefs.GetInt ("unitLevel" + unitID).ToString ();

		// Higher is better here. 38 is over 35 but not over 40, so it shows A; 25 or less shows D.
		if (state[3] > 40) {
			paramText [3].text = "S";
		} else if (state[3] > 35) {
			paramText [3].text = "A";
		} else if (state[3] > 30) {
			paramText [3].text = "B";
		} else if (state[3] > 25) {
			paramText [3].text = "C";
		} else {
			paramText [3].text = "D";
		}


		// Lower is better here. 20 is not under 19 but is under 21, so it shows B; 25 or more
		// shows D.
		if (state[4] < 15) {
			paramText [4].text = "S";
		} else if (state[4] < 19) {
			paramText [4].text = "A";
		} else if (state[4] < 21) {
			paramText [4].text = "B";
		} else if (state[4] < 25) {
			paramText [4].text = "C";
		} else {
			paramText [4].text = "D";
		}

		// -1 means there is no value. Otherwise the number is in tenths of a second, so 25 shows
		// 2.5.
		if (state [5] == -1) {
			paramText [5].text = "-"; 
		} else {
			if(GlobalParam.langage == 0){
				paramText [5].text = (state[5] * 0.1f).ToString ("f1") + "秒"; 
			}else{
				paramText [5].text = (state[5] * 0.1f).ToString ("f1") +" sec."; 
			}

		}

		//各ページに合わせたボタンとテキスト及び色を作る

		if (unitDetealType == 2) {
			// Type 2 shows the join label. Type 3 shows the level-up label with its cost and turns
			// the info button into equipment change. Any other type shows the swap label.
			buttonText [0].gameObject.SetActive (true);
			buttonText [1].gameObject.SetActive (false);


			if (GlobalParam.langage == 0) {
				buttonText [0].text = "入れる";
				infoButton.GetComponentInChildren<UILabel> ().text = "詳細";
			} else {
				buttonText [0].text = "Join";
				infoButton.GetComponentInChildren<UILabel> ().text = "Info";
			}
		} else if (unitDetealType == 3) {
			buttonText [0].gameObject.SetActive (false);
			buttonText [1].gameObject.SetActive (true);

			if (GlobalParam.langage == 0) {
				buttonText [1].text = "レベルアップ";
				// The cost uses the saved level as it is now; HideLevelUP refills the plate after
				// a level-up.
				buttonText [2].text = GetLevelUpNeedGold () + "G";
				infoButton.GetComponentInChildren<UILabel> ().text = "装備変更";
			} else {
				buttonText [1].text = "Level UP";
				buttonText [2].text = GetLevelUpNeedGold () + "G";
				infoButton.GetComponentInChildren<UILabel> ().text = "Equipment change";
			}
		} else {
			buttonText [0].gameObject.SetActive (true);
			buttonText [1].gameObject.SetActive (false);

			if (GlobalParam.langage == 0) {
				buttonText [0].text = "入れ替え";
				infoButton.GetComponentInChildren<UILabel> ().text = "詳細";
			} else {
				buttonText [0].text = "Change";
				infoButton.GetComponentInChildren<UILabel> ().text = "Info";
			}
		}
		// On the party page the boss unit gets no swap button, so it cannot be moved; a refilled
		// plate shows it again for any other unit.
		if (unitID == GlobalParam.playerBossUnitID && unitDetealType == 0) {
			button.SetActive (false);
		} else {
			button.SetActive (true);
		}
		// Hidden first because a recycled plate may still show the mark for its previous unit. On
		// type 3 it comes back only if this unit is in the current party; -1 entries are empty
		// slots.
		menberMark.SetActive (false);
		//メンバー入りマークの表示非表示
		if (unitDetealType == 3) {
			int[] menberList = GetState.GetStartMember (GlobalParam.playerPartyNum);
			for (int i = 0; i < menberList.Length; i++) {
				if (menberList [i] != -1) {
					if (menberList [i] == unitID) {
						menberMark.SetActive (true);
						break;
					}
				}
			}
		}


	}

	public void OpenDetealWindow (){
		// Ignored while another window is open. Otherwise it takes the flag, fills the detail
		// window for this unit and page type, and plays sound 20.
		if (!GlobalParam.WindowOpenFlg) {
			//ウィンドウが呼び出し可?
			GlobalParam.WindowOpenFlg = true;
			//ここに呼び出し処理
			detealWindow.gameObject.SetActive (true);

			detealWindow.InstanceDetealPlate (unitID , unitDetealType);
			detealWindow.soundControoler.SoundPlay (20);

			// On type 3 the window is lined up horizontally with pos and the unit list is hidden.
			// Elsewhere it is centered at x = 0.
			if (unitDetealType == 3) {
				detealWindow.transform.position = new Vector3 (pos.transform.position.x, detealWindow.transform.position.y, detealWindow.transform.position.z);
				unitWindowControoler.unitListWindow.SetActive (false);

			} else {
				detealWindow.transform.position = new Vector3 (0f, detealWindow.transform.position.y, detealWindow.transform.position.z);
			}

		}
	}

	public void DesideButton (){
		// The whole handler is ignored while a window is open; the page type decides what the tap
		// does.
		if (!GlobalParam.WindowOpenFlg) {
			//編成用
			switch (unitDetealType) {
			case 0:
				// The row number minus one is used as the party slot, so listIndex 1 maps to slot
				// 0.
				int checkIndex = listIndex - 1;
				// If no slot is picked yet and a stock unit was picked first, the swap
				// confirmation opens for this slot. Otherwise this slot becomes the pending
				// choice.
				if (unitWindowControoler.choseUnitIndex == -1) {
					//編成と入れ替えるキャラを呼び出す

					if (unitWindowControoler.choseUnitID != -1) {
						unitWindowControoler.OpenChangeUnitCheckWindow (checkIndex, unitWindowControoler.choseUnitID);
					} else {
						unitWindowControoler.choseUnitIndex = checkIndex;
					}

					//自身キャラの色を変える
					button.GetComponent<UIButton> ().defaultColor = buttonColor [0];
					button.GetComponentInChildren<UILabel> ().effectColor = buttonColor [1];

					if (GlobalParam.langage == 0) {
						buttonText [0].text = "選択中";
					} else {
						buttonText [0].text = "Selected";
					}
					unitWindowControoler.ButtanCancel (1);
				} else if (unitWindowControoler.choseUnitIndex == checkIndex) {
					//同じキャラを選んだ時は選択解除
					unitWindowControoler.choseUnitIndex = -1;
					unitWindowControoler.ButtanCancel (0);
					unitWindowControoler.ButtanCancel (1);

				} else {
					//選んだキャラを編成に入れる
					int[] arrayMenber = GetState.GetStartMember (GlobalParam.playerPartyNum);
					// Two slots swap. With party [5, 8, 2], slot 0 picked and this plate at slot 2
					// holding unit 2, slot 0 gets 2 and slot 2 gets the old 5, giving [2, 8, 5].
					// The result is saved and the window redrawn.
					int changeMenberUnitID = arrayMenber [unitWindowControoler.choseUnitIndex];

					for (int i = 0; i < arrayMenber.Length; i++) {
						if (unitWindowControoler.choseUnitIndex == i) {
							arrayMenber [i] = unitID;
						} else if (checkIndex == i) {
							arrayMenber [i] = changeMenberUnitID;
						}
					}
					unitWindowControoler.choseUnitIndex = -1;
					GetState.SetAdventureMenber (arrayMenber);

					unitWindowControoler.ButtanCancel (0);
					unitWindowControoler.ShowUnitWindow (unitDetealType);
				}
				detealWindow.soundControoler.SoundPlay (20);
				break;
			case 1:
				//編成ストックから、編成へ飛ばす！
				if (unitWindowControoler.choseUnitID == -1) {
					// Mirrors case 0. If a slot is already picked, the confirmation opens for that
					// slot and this unit; otherwise this unit becomes the pending pick.
					if (unitWindowControoler.choseUnitIndex != -1) {
						unitWindowControoler.OpenChangeUnitCheckWindow (unitWindowControoler.choseUnitIndex, unitID);
					} else {
						unitWindowControoler.choseUnitID = unitID;
					}


					//自身キャラの色を変える
					button.GetComponent<UIButton> ().defaultColor = buttonColor [0];
					button.GetComponentInChildren<UILabel> ().effectColor = buttonColor [1];

					if (GlobalParam.langage == 0) {
						buttonText [0].text = "選択中";
					} else {
						buttonText [0].text = "Selected";
					}

				} else {
					//色を元に戻す
					unitWindowControoler.ButtanCancel (1);
					//さっきと同じの選んだら
					if (unitWindowControoler.choseUnitID == unitID) {
						//選択解除
						unitWindowControoler.choseUnitID = -1;
					} else {
						//交換処理

						unitWindowControoler.choseUnitID = unitID;
						//自身キャラの色を変える
						button.GetComponent<UIButton> ().defaultColor = buttonColor [0];
						button.GetComponentInChildren<UILabel> ().effectColor = buttonColor [1];

						if (GlobalParam.langage == 0) {
							buttonText [0].text = "選択中";
						} else {
							buttonText [0].text = "Selected";
						}


					}
				}
				detealWindow.soundControoler.SoundPlay (20);
				break;

			case 2:
				//キャラ配置ウィンドウ用。
				if (unitWindowControoler.choseUnitIndex == -1) {
					// With no slot picked, the target slot is SetMembar from the window
					// controller.
					unitWindowControoler.OpenChangeUnitCheckWindow (unitWindowControoler.SetMembar, unitID);
				} else {
					unitWindowControoler.OpenChangeUnitCheckWindow (unitWindowControoler.choseUnitIndex, unitID);

				}

				//自身キャラの色を変える
				button.GetComponent<UIButton> ().defaultColor = buttonColor [0];
				button.GetComponentInChildren<UILabel> ().effectColor = buttonColor [1];

				if (GlobalParam.langage == 0) {
					buttonText [0].text = "選択中";
				} else {
					buttonText [0].text = "Selected";
				}
				detealWindow.soundControoler.SoundPlay (20);
				break;
			case 3:
				// The flag is set here; after a successful level-up HideLevelUP clears it.
				if (!GlobalParam.WindowOpenFlg) {
					//ウィンドウが呼び出し可?
					GlobalParam.WindowOpenFlg = true;
					//ここに呼び出し処理	
					LevelUPButton ();

				}
				break;
			}

		}
	}
	public void LevelUPButton (){
		// Registers this plate on the confirmation controller. A level-up is offered only while
		// the saved level is below the cap for the current CountryLevel. With a cap of 10, level 9
		// opens the confirmation with the cost, and level 10 shows close message 1.
		jugeButtonControoler.unitPlate = this;
		if (PlayerPrefs.GetInt ("unitLevel" + unitID) < UnitData.CountryData [PlayerPrefs.GetInt ("CountryLevel"), 2]) {
			jugeButtonControoler.InstanceJugeButton (9, unitID, GetLevelUpNeedGold (), -1);
		} else {
			jugeButtonControoler.InstanceCloseButton (1);
		}
	}
	public void LevelUpDo(){
		// Both cost reads come before the level rises, so they agree. The new gold total is saved
		// before the level.
		if (GlobalParam.haveGold >= GetLevelUpNeedGold ()) {
			GlobalParam.haveGold -= GetLevelUpNeedGold ();
			PlayerPrefs.SetInt ("HaveGold", GlobalParam.haveGold);
			PlayerPrefs.SetInt ("unitLevel" + unitID, PlayerPrefs.GetInt ("unitLevel" + unitID) + 1);
			levelUpObj.SetActive (true);
			levelUpObj.GetComponent<TweenScale> ().ResetToBeginning ();
			levelUpObj.GetComponent<TweenScale> ().PlayForward ();

			// Cancelling first means a second level-up within one second restarts the timer,
			// instead of the first timer hiding the effect early.
			CancelInvoke ("HideLevelUP");
			Invoke ("HideLevelUP", 1.0f);

			jugeButtonControoler.ShowText (0);
			jugeButtonControoler.soundControoler.SoundPlay (2);

		} else {
			// With too little gold nothing changes and close message 12 is shown.
			jugeButtonControoler.InstanceCloseButton (12);
		}
	}
	//特訓必要金額計算。
	public int GetLevelUpNeedGold (){
		// The cost is a table value for the current level plus level × grade² × 10, truncated. At
		// level 3, grade 2 and a table value of 100, that is 100 + 120 = 220. At level 0 only the
		// table value counts.
		return UnitData.UnitNeedEXP [PlayerPrefs.GetInt ("unitLevel" + unitID) , 1] + (int)(PlayerPrefs.GetInt ("unitLevel" + unitID) * UnitData.UnitDatas [unitID , 16] * UnitData.UnitDatas [unitID , 16] * 10f);
	}

	//スクロールする際のUpDate関数	
	private IEnumerator UpdateFanction () {
		// Each pass acts only on a plate the main camera has not drawn since the last pass. Above
		// y 1.2 it moves skipCount rows down if that entry exists; below -1.4 it moves skipCount
		// rows up if the index stays at 0 or more.
		while (true) {
			if (!_isRendered) {
				if (gameObject.transform.position.y >= 1.2f) {
					if (this.memberDataIndex + skipCount < GetState.unitDataList.Count && this.memberDataIndex + skipCount < GetState.unitDataList.Count) {
						this.memberDataIndex += skipCount;
						this.posIndex += skipCount;
						// The position is computed from startPlate and posIndex, not from where
						// the plate is now. posIndex 9 puts it 4.23 below startPlate.
						gameObject.transform.position = new Vector3 (startPlate.transform.position.x, startPlate.transform.position.y - plateMargin * posIndex, startPlate.transform.position.z);		
						InstancePlate(listIndex , this.memberDataIndex , unitDetealType);
					}
				}else if(gameObject.transform.position.y < -1.4f){
					if (this.memberDataIndex - skipCount >= 0) {
						this.memberDataIndex -= skipCount;
						this.posIndex -= skipCount;
						gameObject.transform.position = new Vector3 (startPlate.transform.position.x, startPlate.transform.position.y - plateMargin * posIndex, startPlate.transform.position.z);		

						InstancePlate(listIndex , this.memberDataIndex , unitDetealType);
					} else if (this.memberDataIndex - skipCount == -1 && this.posIndex == skipCount) {
						this.posIndex -= skipCount;
						memberDataIndex = 0;
						gameObject.transform.position = new Vector3 (startPlate.transform.position.x, startPlate.transform.position.y - plateMargin * posIndex, startPlate.transform.position.z);		

						InstancePlate(listIndex , this.memberDataIndex , unitDetealType);
					}
				}
			}
			// Cleared after every pass, so the next pass needs a fresh render callback.
			_isRendered = false;
			// 0.05秒停止
			yield return new WaitForSeconds (upDateTime);
		}
	}

	void OnWillRenderObject(){
		// Unity calls this for each camera about to draw the object. Only the main camera counts,
		// so other cameras do not keep a plate from being recycled.
		if (Camera.current.tag == "MainCamera") {
			_isRendered = true;
		}
	}
	private void HideLevelUP(){
		// Runs one second after a level-up. It hides the effect, frees the window flag and refills
		// the plate, so the level and cost labels show the new level.
		levelUpObj.SetActive (false);
		GlobalParam.WindowOpenFlg = false;
		InstancePlate(listIndex , this.memberDataIndex , unitDetealType);
		jugeButtonControoler.ShowText (1);
	}
	private void HideDevelopEff(){

	}
}
