/*
 * Fills and manages the unit detail panel. InstanceDetealPlate reads the unit's stats and saved
 * equipment, writes names, ratings, range text, item slots and job marks into the labels, and
 * spawns a display model. The equip methods hand off to the item window and return through
 * SetQuiteItem or OutQuiteItem. These update PlayerPrefs, adjust GlobalParam.goldPlus for kind-6
 * items and redraw the whole panel. ShowType, set by each InstanceDetealPlate call, decides the
 * model position, the equip buttons and where CloseUnitWindow returns. A level-up charges gold and
 * plays two timed effects, then redraws when the second one ends.
 */
using UnityEngine;

public class UnitDetealWindow : MonoBehaviour {

	public UILabel nameText;
	public UILabel AtkText;
	public UILabel DefText;
	public UILabel HPText;
	public UILabel moveSpeedText;
	public UILabel attackSpeedText;
	public UILabel unitChargeTime;
	public UILabel SkillNameText;
	public UILabel SkillDetealText;
	public UILabel SkillCTText;
	public UILabel LevelText;
	public UILabel[] ItemLabel;	
	public GameObject itemWindow;
	public GameObject[] quiteMark;
	public int unitID;

	public SoundController soundControoler;
	public int ShowType;//0：通常表示		1：陣表示		2：リストWindow表示	3：出撃時陣表示	4：雇うWindow表示		5：レベルUP表示

	public bool itemWindowOpenFlg;
	public UISprite[] itemIconSprite;
	public GameObject unitListWindow;

	public UIButton[] equipButton;

	public GameObject[] unitObjPos;
	public GameObject charaCamera;
	public GameObject guideChara;

	/// <summary>
	/// This is the display model spawned by InstanceDetealPlate. Each redraw destroys the previous
	/// one, and SrchControoler also destroys it when a hire completes.
	/// </summary>
	public GameObject instanceObj;
	public UILabel attackRangeLabel;
	public UILabel messegeText;

	public UILabel typeLabel;
	public Color[] unitGreadColor;
	public UISprite typeSprite;
	public UILabel costLabel;
	public UISlider expBar;

	public ItemWindowControoler itemWindowControoler;
	public GameObject teamWindow;
	public GameObject ItemChoiceWindow;
	public GameObject ArrartWindow;

	public JugeButtonController jugeButtonControoler;
	public SrchControoler srchControoler;
	public UnitWindowController unitWndowControoler;

	public int nowUnit;

	public GameObject levelUpObj;
	public GameObject getDevelopPointEff;
	//キャラの詳細データを呼び出す-----------------
	public void InstanceDetealPlate(int _unitID,int _ShowType){

		// Destroying the old model first stops redraws after equipping or levelling up from
		// stacking models.
		if (instanceObj != null) {
			Destroy (instanceObj);
		}

		string typeStr = string.Empty;
		LevelText.text = string.Empty;
		ShowType = _ShowType;
		unitID = _unitID;

		// Mode 4 previews a unit not yet hired, so the level text is fixed at 1. The default items
		// from data columns 13 and 14 are saved now so that QuiteItemShow below can read them.
		if(ShowType == 4){
			LevelText.text = "1";
			PlayerPrefs.SetInt("UnitItem" + unitID + "_0" , UnitData.UnitDatas[unitID,13]);
			PlayerPrefs.SetInt("UnitItem" + unitID + "_1" , UnitData.UnitDatas[unitID,14]);

		}else{
			LevelText.text = PlayerPrefs.GetInt ("unitLevel" + unitID).ToString ();

		}

		// Modes other than 0, 4 and 5 reset the message to the equip prompt, which is why callers
		// that redraw show their own message afterwards.
		if (ShowType != 0 && ShowType != 4 && ShowType != 5) {
			ShowMessage (0, -1);
		}
		// The panel reads these indices: 0 HP, 1 attack, 2 defence, 3 move speed, 4 attack speed,
		// 5 charge interval, 6 skill id and 7 cost.
		int[] state = GetState.GetUnitStatsu(true, unitID);

		//ユニットの名前
		if (GlobalParam.langage == 0) {
			nameText.text = UnitData.UnitNameJp [unitID];
		} else {
			nameText.text = UnitData.UnitNameEn [unitID];
		}

		QuiteItemShow ();
		// The bar shows stored EXP as a share of the requirement for the stored level, so 30 of
		// 120 fills a quarter.
		expBar.value =(float)PlayerPrefs.GetInt("UnitEXP" + unitID) / UnitData.UnitNeedEXP[PlayerPrefs.GetInt("unitLevel" + unitID),0];

		if (GlobalParam.langage == 0) {
			nameText.text = UnitData.UnitNameJp [unitID];
			SkillNameText.text = SkillData.SkillNameJp [state [6]];
			SkillDetealText.text = SkillData.SkillTextJp [state [6]];
			typeLabel.text = "グレード " + UnitData.UnitDatas [unitID, 16];
		} else {
			nameText.text = UnitData.UnitNameEn [unitID];
			SkillNameText.text = SkillData.SkillNameEn [state [6]];
			SkillDetealText.text = SkillData.SkillTextEn [state [6]];
			typeLabel.text = "Gread " + UnitData.UnitDatas [unitID, 16];

		}
		// Grades start at 1, so grade 1 takes unitGreadColor[0].
		typeSprite.color = unitGreadColor [UnitData.UnitDatas [unitID, 16] - 1];

		HPText.text = state[0].ToString();
		AtkText.text = state[1].ToString();
		DefText.text = state[2].ToString();
		costLabel.text = state [7].ToString () + " SP";
		//--ゲームバランスに合わせて能力値表示を変更ムーブスピードのA～D表記
		if (state [3] > 40) {
			// Higher move speed rates better: 41 or more is S, 38 is A, 33 is B, 26 is C, and 25
			// or less is D.
			moveSpeedText.text = "S";
		} else if (state [3] > 35) {
			moveSpeedText.text = "A";

		} else if (state [3] > 30) {
			moveSpeedText.text = "B";

		} else if (state [3] > 25) {
			moveSpeedText.text = "C";

		} else {
			moveSpeedText.text = "D";

		}

		//アタックスピードのA～D表記
		if (state [4] < 15) {
			// Attack speed is rated the other way, with lower being better: 14 is S, 18 is A, 20
			// is B, 24 is C, and 25 or more is D.
			attackSpeedText.text = "S";
		} else if (state [4] < 19) {
			attackSpeedText.text = "A";

		} else if (state [4] < 21) {
			attackSpeedText.text = "B";

		} else if (state [4] < 25) {
			attackSpeedText.text = "C";

		} else {
			attackSpeedText.text = "D";
		}
	
		//-----

		//攻撃間隔を秒数に変換
		if (GlobalParam.langage == 0) {
			// The interval is stored in tenths of a second, so 25 shows as "2.5秒". The player's
			// boss unit shows a dash instead.
			if (unitID == GlobalParam.playerBossUnitID) {
				unitChargeTime.text = "ー";
			} else {
				unitChargeTime.text = (state [5] * 0.1f).ToString ("f1") + "秒";
			}

			//レンジテキスト表示
			if (UnitData.UnitDatas [unitID, 8] == 0) {
				// A zero in data column 8 gives close-range single when column 7 is -1 and
				// mid-range piercing otherwise. Other units use column 7 as a ShotAttackDatas row,
				// whose column 0 picks single (0), piercing (1) or area (2). Any other value
				// leaves the label's previous text.
				if (UnitData.UnitDatas [unitID, 7] == -1) {
					attackRangeLabel.text = "近距離単体";	
				} else {
					attackRangeLabel.text = "中距離貫通";
				}
			} else {
				switch ((int)ItemData.ShotAttackDatas [UnitData.UnitDatas [unitID, 7], 0]) {
				case 0:
					attackRangeLabel.text = "遠距離単体";
					break;
				case 1:
					attackRangeLabel.text = "遠距離貫通";
					break;
				case 2:
					attackRangeLabel.text = "遠距離範囲";
					break;
				}
					
			}
		} else {
			if (unitID == GlobalParam.playerBossUnitID) {
				unitChargeTime.text = "ー";
			} else {
				unitChargeTime.text = (state [5] * 0.1f).ToString ("f1") + "sec.";
			}

			//レンジテキスト表示
			if (UnitData.UnitDatas [unitID, 8] == 0) {
				if (UnitData.UnitDatas [unitID, 7] == -1) {
					attackRangeLabel.text = "Close-range Single";	
				} else {
					attackRangeLabel.text = "Mid-range Piercing";
				}
			} else {
				switch ((int)ItemData.ShotAttackDatas [UnitData.UnitDatas [unitID, 7], 0]) {
				case 0:
					attackRangeLabel.text = "Long-range Single";
					break;
				case 1:
					attackRangeLabel.text = "Long-range Piercing";
					break;
				case 2:
					attackRangeLabel.text = "Long-range AoE";
					break;
				}
			}

		}



		//出撃時陣表示の時は、装備ボタンをオンにする
		if (ShowType == 3) {
			equipButton[0].gameObject.SetActive (true);
			equipButton[1].gameObject.SetActive (true);
			equipButton[2].gameObject.SetActive (true);
		} else {

			equipButton[0].gameObject.SetActive (false);
			equipButton[1].gameObject.SetActive (false);
			equipButton[2].gameObject.SetActive (false);
		}


		//ジョブマークの表示
		for (int i = 0; i < UnitData.JobQuiteData.GetLength (1); i++) {
			// There is one mark per column of JobQuiteData, read from the row chosen by the unit's
			// data column 15. A -1 hides the mark; any other value indexes the mark text tables,
			// so quiteMark needs at least as many entries as JobQuiteData has columns.
			if (UnitData.JobQuiteData [UnitData.UnitDatas [unitID, 15], i] != -1) {
				quiteMark [i].SetActive (true);
				if (GlobalParam.langage == 0) {
					quiteMark [i].GetComponentInChildren<UILabel> ().text = ItemData.QuiteMarkTestJP [UnitData.JobQuiteData [UnitData.UnitDatas [unitID, 15], i]];
				} else {
					quiteMark [i].GetComponentInChildren<UILabel> ().text = ItemData.QuiteMarkTestEnIcon [UnitData.JobQuiteData [UnitData.UnitDatas [unitID, 15], i]];
				}
			} else {
			
				quiteMark [i].SetActive (false);
			}

		}

		GameObject obj = Resources.Load ("ch" + UnitData.UnitDatas[unitID,0].ToString ("D3")) as GameObject; 

		// Modes 3 and 4 place the model at unitObjPos[1] and keep guideChara visible. Other modes
		// use unitObjPos[0] and hide guideChara.
		if (ShowType != 4 && ShowType != 3) {
			instanceObj = Instantiate (obj, unitObjPos [0].transform.position, unitObjPos [0].transform.rotation);
		} else {
			instanceObj = Instantiate (obj, unitObjPos [1].transform.position, unitObjPos [1].transform.rotation);
		}
		// The character script is disabled so its behaviour does not run on the display copy.
		instanceObj.GetComponent<CharacterControoler>().enabled = false;
		instanceObj.transform.localScale *= 2.5f;
		instanceObj.GetComponentInChildren<SkinnedMeshRenderer> ().gameObject.layer = LayerMask.NameToLayer ("Player");

		charaCamera.SetActive (true);

		if (ShowType != 4 && ShowType != 3) {
			guideChara.SetActive (false);
		}

	}

	/// <summary>
	/// An empty slot 0 opens the item window on category 0, and an empty slot 1 (in
	/// CoiceQuiteItem1) on category 1. A filled slot passes its item's category from column 2
	/// instead. The panel and model stay hidden until SetQuiteItem or OutQuiteItem reactivates the
	/// panel.
	/// </summary>
	public void CoiceQuiteItem0(){
		ShowMessage (4, -1);
		this.gameObject.SetActive (false);
		itemWindow.SetActive (true);
		instanceObj.SetActive (false);
		int itemSelect = 0;
		if(PlayerPrefs.GetInt ("UnitItem" + unitID + "_0") != -1){
			itemSelect = ItemData.ItemDatas [PlayerPrefs.GetInt ("UnitItem" + unitID + "_0"),2];
		}
		itemWindowControoler.GetComponent<ItemWindowControoler>().CallItemWindow(itemSelect,true,0,unitID);
	}

	public void CoiceQuiteItem1(){
		ShowMessage (4, -1);
		this.gameObject.SetActive (false);
		instanceObj.SetActive (false);
		itemWindow.SetActive (true);
		int itemSelect = 1;
		if(PlayerPrefs.GetInt ("UnitItem" + unitID + "_1") != -1){
			itemSelect = ItemData.ItemDatas [PlayerPrefs.GetInt ("UnitItem" + unitID + "_1"),2];
		}
		itemWindowControoler.GetComponent<ItemWindowControoler>().CallItemWindow(itemSelect,true,1,unitID);
	}

	/// <summary>
	/// The slot's previous item goes back to the inventory through SetItemData before the new id is
	/// stored. For kind-6 items, column 1 is taken from goldPlus on removal and added on equip, so
	/// swapping one for another changes goldPlus by their difference.
	/// </summary>
	public void SetQuiteItem(int itemID,int itemPos,int unitID){
		
		itemWindow.SetActive (false);
		ItemChoiceWindow.SetActive (false);
		itemWindowOpenFlg = false;
		this.gameObject.SetActive (true);
		int[] quiteItem = GetState.GetUnitQuietItem (unitID);
		if (quiteItem [itemPos] != -1) {
			GetState.SetItemData(quiteItem [itemPos],1);
			if (ItemData.ItemDatas [quiteItem [itemPos], 0] == 6) {
				//武器だったら金を減らす
				GlobalParam.goldPlus -= ItemData.ItemDatas [quiteItem [itemPos], 1];
			}

		}

		GetState.SetUnitQuietItem(itemID,itemPos,unitID);
		// The redraw comes before ShowMessage(2) because InstanceDetealPlate may overwrite the
		// message in modes other than 0, 4 and 5.
		InstanceDetealPlate (unitID, ShowType);

		if (ItemData.ItemDatas [itemID, 0] == 6) {
			GlobalParam.goldPlus += ItemData.ItemDatas [itemID, 1];
		}

		ShowMessage (2, itemID);
		soundControoler.SoundPlay (7);

	}

	public void OutQuiteItem(int itemPos,int unitID){
		// These are the same return-and-adjust steps as SetQuiteItem, but the slot is left at -1
		// and its icon is cleared at once.
		itemWindow.SetActive (false);
		itemWindowControoler.backSeet.SetActive (false);
		itemWindowOpenFlg = false;
		this.gameObject.SetActive (true);
		int[] outItemData = GetState.GetUnitQuietItem (unitID);
		if (outItemData [itemPos] != -1) {
			GetState.SetItemData(outItemData [itemPos],1);
			itemIconSprite [itemPos].spriteName = string.Empty;
			if (ItemData.ItemDatas [outItemData [itemPos], 0] == 6) {
				//武器だったら金を減らす
				GlobalParam.goldPlus -= ItemData.ItemDatas [outItemData [itemPos], 1];
			}
		}

		GetState.SetUnitQuietItem (-1, itemPos,unitID);
		InstanceDetealPlate (unitID, ShowType);
		ShowMessage (3, -1);
		soundControoler.SoundPlay (7);
	}


	//装備アイテムボタンの表示
	void QuiteItemShow(){
		int[] outItemData = GetState.GetUnitQuietItem (unitID);
		// The icon for slot j is "item_" plus the item kind from column 0. The label colour comes
		// from textColorStr by column 1, which has entries only for 0 and 1, and the bracketed
		// mark comes from column 3.
		for(int j = 0;j < outItemData.Length;j++){
			if (outItemData [j] != -1) {
				int itemKinds = ItemData.ItemDatas [outItemData [j], 0];
				itemIconSprite [j].spriteName = "item_" + itemKinds.ToString ();
			} else {
				itemIconSprite [j].spriteName = string.Empty;
			}
			if (GlobalParam.langage == 0) { 
				if (outItemData [j] != -1) {
					ItemLabel [j].text =
					textColorStr [ItemData.ItemDatas [outItemData [j], 1]] +
					"[" + ItemData.QuiteMarkTestJP [ItemData.ItemDatas [outItemData [j], 3]] + "]" +
					ItemData.ItemNameJp [outItemData [j]] + "[-]";
				} else {
					ItemLabel [j].text = "なし";
				}
			} else {
				if (outItemData [j] != -1) {
					ItemLabel [j].text =
					textColorStr [ItemData.ItemDatas [outItemData [j], 1]] +
					"[" + ItemData.QuiteMarkTestEn [ItemData.ItemDatas [outItemData [j], 3]] + "]" +
					ItemData.ItemNameEn [outItemData [j]] + "[-]";
				} else {
					ItemLabel [j].text = "None";
				}
			}

		}

	}


	//アイテムの装備を入れ替えるかのを表示
	public void OpenChangeItemWindow(int itemID,int itemPos){
		
		//既に同じ種類のアイテムが装備されていたら装備しないように修正
		bool chengeFlg = true;
		// A slot is refused when the other slot already holds an item of the same category in
		// column 2. For example, putting a category-0 item in slot 0 while slot 1 has one shows
		// message 10, "You can't equip two weapons!". Otherwise the confirm window and
		// jugeButtonControoler take over.
		if (itemPos == 0) {
			if (PlayerPrefs.GetInt ("UnitItem" + unitID + "_1") != -1) {
				//二つの種類が一致していたら
				if (ItemData.ItemDatas [PlayerPrefs.GetInt ("UnitItem" + unitID + "_1"),2] == ItemData.ItemDatas [itemID,2] ) {
					chengeFlg = false;
				}

			}
		} else {
			if (PlayerPrefs.GetInt ("UnitItem" + unitID + "_0") != -1) {
				//二つの種類が一致していたら
				if (ItemData.ItemDatas [PlayerPrefs.GetInt ("UnitItem" + unitID + "_0"),2] == ItemData.ItemDatas [itemID,2] ) {
					chengeFlg = false;
				}

			}
		}


		if (chengeFlg) {
			itemWindow.SetActive (false);
			ItemChoiceWindow.SetActive (true);
			ItemChoiceWindow.GetComponent<QuiteCheckWindowControoler> ().WindowOpen (unitID, itemID, itemPos);	
			jugeButtonControoler.InstanceJugeButton (0, itemID, itemPos, unitID);
		} else {
			ShowMessage(10,ItemData.ItemDatas [itemID,2]);
		}

	}

//UnitWindowを閉じる---------------------------------
	public void CloseUnitWindow(){
		if (instanceObj != null) {
			Destroy (instanceObj);
		}
		GlobalParam.WindowOpenFlg = false;
		this.gameObject.SetActive (false);
		guideChara.SetActive (true);
		charaCamera.SetActive (false);

		// Mode 4 hands back to SrchControoler to show the visitor model again. Mode 3 reopens the
		// unit list and turns the camera back on after the line above switched it off.
		if (ShowType == 4) {
			srchControoler.CloseSrchUnitWindow();
		} else if (ShowType == 3) {
			unitListWindow.SetActive (true);
			charaCamera.SetActive (true);
			unitWndowControoler.generateUnitPlate (2, true);
			ShowMessage(6,-1);
		}
	}
//---------------------

	public void OpenUnitListWindow(){
		unitListWindow.SetActive(true);
		this.gameObject.SetActive (false);
		ShowMessage(0,-1);
	}
	public void CloseQuiteWindow(){
		
		ItemChoiceWindow.SetActive (false);
		itemWindow.SetActive (true);
		ShowMessage(1,-1);
	}

	public void ShowMessage(int num,int param){
		// Finish stops any typing in progress before the text changes, and ResetToBeginning
		// replays the new text. Case 9 keeps the current text but still replays it.
		messegeText.gameObject.GetComponent<TypewriterEffect>().Finish();
		switch (num) {
		case 0:
			if (GlobalParam.langage == 0) {
				messegeText.text = UnitData.UnitNameJp [unitID] + "にアイテムを装備させますか？";
			} else {
				messegeText.text = "Equip an item on your " + UnitData.UnitNameEn [unitID] + "?";
			}

			break;
		case 1:

			if (GlobalParam.langage == 0) {
				messegeText.text = "このアイテムは気にいりませんでしたか・・・";
			} else {
				messegeText.text = "Oh, you didn't like that item...";
			}
			break;
		case 2:

			if (GlobalParam.langage == 0) {
				messegeText.text = UnitData.UnitNameJp [unitID] + "に" + ItemData.ItemNameJp [param] + "を装備させましたよ";
			} else {
				messegeText.text = "Equipped an " + ItemData.ItemNameEn [param];
			}
			break;
		case 3:
			if (GlobalParam.langage == 0) {
				messegeText.text = UnitData.UnitNameJp [unitID] + "の装備を外しましたよ";
			} else {
				messegeText.text = "Removed equipment";
			}
			break;
		case 4:
			if (GlobalParam.langage == 0) {
				messegeText.text = UnitData.UnitNameJp [unitID] + "に何を装備させますか？";
			} else {
				messegeText.text = "Equip an item on your " + UnitData.UnitNameEn [unitID] + "?";
			}
			break;
		case 5:
			if (GlobalParam.langage == 0) {
				messegeText.text = "はいはい、やめるんですね\n他のアイテムを装備してみますか?";
			} else {
				messegeText.text = "Alright, enough of that then. Do you want to equip another item?";
			}
			break;
		case 6:
			
			if (GlobalParam.langage == 0) {
				messegeText.text = "ここでは兵士のレベルを\n上げたり、アイテムを\n装備させたりできますよ";
			} else {
				messegeText.text = "Here you can level up your soldiers, equip items, and so on.";
			}
			break;
		case 7:			
			if (GlobalParam.langage == 0) {
				messegeText.text = UnitData.UnitNameJp [unitID] + "のレベルを上げますか？";
			} else {
				messegeText.text = "Do you want to level up, " + UnitData.UnitNameEn [unitID] + "?";
			}
			break;
		case 8:
			
			if (GlobalParam.langage == 0) {
				messegeText.text = "お金、足りてませんよ？";
			} else {
				messegeText.text = "You don't have enough money!";
			}
			break;
		case 9:
			break;
		case 10:
			if (GlobalParam.langage == 0) {
				// param is an item category: 0 weapon, 1 protective gear, 2 accessory.
				if (param == 0) {
					messegeText.text = "武器";
				} else if (param == 1) {
					messegeText.text = "防具";
				} else if (param == 2) {
					messegeText.text = "アクセサリ";
				}
				messegeText.text += "は２つも装備できませんよ！";
			} else {
				messegeText.text = "You can't equip two ";
				if (param == 0) {
					messegeText.text += "weapons!";
				} else if (param == 1) {
					messegeText.text += "Protective gear!";
				} else if (param == 2) {
					messegeText.text += "accessories!";
				}
			}
			break;
		}
		messegeText.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
	}

	//レベルアップ
	public void LevelUPButton(){
		// The cap is (CountryLevel + 1) * 3. At CountryLevel 0 a unit below level 3 gets the
		// confirm button, and from level 3 on the close button is shown instead.
		if (PlayerPrefs.GetInt ("unitLevel" + unitID) < (PlayerPrefs.GetInt ("CountryLevel")+1) * 3) {
			jugeButtonControoler.InstanceJugeButton (9, unitID, GetLevelUpNeedGold (), -1);
		} else {
			jugeButtonControoler.InstanceCloseButton(1);
		}
	}

	public void LevelUpDo(){

		if (GlobalParam.haveGold >= GetLevelUpNeedGold ()) {
			GlobalParam.haveGold -= GetLevelUpNeedGold ();
			PlayerPrefs.SetInt ("HaveGold", GlobalParam.haveGold);

			PlayerPrefs.SetInt ("unitLevel" + unitID, PlayerPrefs.GetInt ("unitLevel" + unitID) + 1);

			// The saved point count is written now, but GlobalParam.developPoint only rises in
			// HideDevelopEff two seconds later. That call also redraws the panel and clears
			// WindowOpenFlg.
			PlayerPrefs.SetInt("HaveDeveropPoint",GlobalParam.developPoint + 1);

			//レベルアップエフェクト
			levelUpObj.SetActive (true);
			levelUpObj.GetComponent<TweenScale> ().ResetToBeginning ();
			levelUpObj.GetComponent<TweenScale> ().PlayForward ();
			// Cancelling before each Invoke restarts the timer on repeated level-ups instead of
			// queuing extra hides.
			CancelInvoke ("HideLevelUP");
			Invoke ("HideLevelUP", 1f);

			//ポイントゲットエフェクトを再生
			getDevelopPointEff.SetActive (true);
			getDevelopPointEff.GetComponent<TweenScale> ().ResetToBeginning ();
			getDevelopPointEff.GetComponent<TweenScale> ().PlayForward ();
			getDevelopPointEff.GetComponent<TweenPosition>().ResetToBeginning();
			getDevelopPointEff.GetComponent<TweenPosition>().PlayForward();
			CancelInvoke ("HideDevelopEff");
			Invoke ("HideDevelopEff", 2f);

			GlobalParam.WindowOpenFlg = true;
		} else {
			ShowMessage(8,-1);
		}
	}

	public int GetLevelUpNeedGold(){
		// The cost is the stored level squared times 100, so level 3 costs 900 gold.
		return PlayerPrefs.GetInt ("unitLevel" + unitID) * PlayerPrefs.GetInt ("unitLevel" + unitID) * 100;
	}

	void HideLevelUP(){
		levelUpObj.SetActive (false);
	}
	void HideDevelopEff(){
		getDevelopPointEff.SetActive (false);
		GlobalParam.developPoint++;
		InstanceDetealPlate (unitID, ShowType);
		GlobalParam.WindowOpenFlg = false;
	}

	//アイテムの文字色
	static string[] textColorStr = new string[]{
		"[ffffff]",	//白色
		"[FFF924]",	//薄黄色

	};

}
