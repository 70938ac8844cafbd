/*
 * Builds the post-battle result screen: it scores the battle, pays out gold, shows the acquired
 * items and saves progress to PlayerPrefs. Start computes every number at once and schedules the
 * reveal with Invoke calls that fire between 1.0 and about 3 seconds later. Update then animates
 * two counters, gold and country experience, toward their GlobalParam targets, one step per frame.
 * SaveDatas runs once and sets saveFlg, which CloseResultWindow requires before it loads the Home
 * scene. The item window and the tutorial share GlobalParam.WindowOpenFlg to block each other and
 * the close.
 */
using UnityEngine;

public class ResultController : MonoBehaviour {

	public GameObject itemPlate;
	public GameObject ItemGrid;
	public GameObject startPlate;
	public float margin;
	public UILabel getGoldLabel;
	/// <summary>
	/// While false, Update steps the gold counter. Start sets it true so counting waits until
	/// ShowGetGold clears it.
	/// </summary>
	bool AddGoldEnd = false;
	public GameObject charaButtonPanel;
	int tmpDevelopPoint = 0;
	public UILabel destroyNumLabel;
	public UILabel baseNumLabel;
	public UILabel winLabel;
	public UILabel rankLabel;
	public UISprite [] winSprite;
	public Color [] loseColor;
	int baseCount;
	public Color [] rankColor; 
	public UILabel levelLavel;
	public UILabel levelEXPLavel;
	public UILabel expBunas;
	public UILabel timeLimit;

	public BattleView battleView;
	public UISlider playerBossHP;
	public SoundController soundControoler;
	public UILabel hintText;
	string [] hintTextJP = {"勝てないときはまずは兵士たちのレベルを上げてみましょう",
		"主力の兵士にはいいアイテムを装備させよう",
		"すぐ出撃上限に達してしまう時はもっとグレードの高い兵士を入れてみよう",
		"出撃上限に達しそうな時は弱い兵士から出撃停止にしよう",
		"援軍要請ではSP消費の少ない兵士から出撃させてチェイン数を稼ごう",
		"援軍は小出しにせず一気にたくさん出すようにしよう",
		"グレードの高い兵士は強いが出撃までに時間がかかるので注意しよう"};
	string [] hintTextEn = {"When you find that you can't win, first try leveling up your soldiers.",
		"Equip your main soldiers with good items.",
		"When you reach your Deployment Limit too quickly, try selecting some high-grade soldiers.",
		"When it looks like you're about to reach your Deployment Limit, start making your weakest soldiers Stop Deploying.",
		"When calling for reinforcements, increase your Chain by deploying the soldiers with the lowest SP consumption first.",
		"Try to send out lots of reinforcements at once, rather than little by little.",
		"Be careful — higher-grade soldiers are strong, but they take longer to deploy."};

	public GameObject starEff;
	int tmpGetExp = 0;
	int tmpGetGold = 0;

	public GameObject BlackEff;
	bool closeFlg = false;
	bool saveFlg = false;
	/// <summary>
	/// Target experience for the level being animated. GetNextEXP refreshes it from
	/// UnitData.CountryData, and 100000 is its value when there is no next row.
	/// </summary>
	int nextExp = 100000;
	public GameObject levelUpObj;
	public UISlider developBar;

	/// <summary>
	/// Level-ups seen by the animated counter and not yet saved. GetNextEXP and SaveDatas both add
	/// it to the stored CountryLevel.
	/// </summary>
	int levelUpCount = 0;

	public BattleControoler battleControoler;

	public GameObject itemDtealWindow;

	void Start () {
		developBar.gameObject.SetActive(true);
		levelLavel.text = "Lv."+(PlayerPrefs.GetInt("CountryLevel")+1);
		GetNextEXP();
		// Next EXP
		if(PlayerPrefs.GetInt("CountryLevel") < UnitData.CountryData.GetLength(0)){
			levelEXPLavel.text = PlayerPrefs.GetInt("CountryEXP")+"/"+nextExp;
			developBar.value = (float)PlayerPrefs.GetInt("CountryEXP")/nextExp;
		}else{
			levelEXPLavel.text = "MAX";
			developBar.value = 1.0f;
		}
		
		// Get Gold
		getGoldLabel.text = "0G";

		charaButtonPanel.SetActive(false);

		GetItemGenerate();
		// Both values start equal, so the experience counter stays still until EndStarEff raises
		// developPoint.
		GlobalParam.developPoint = PlayerPrefs.GetInt("CountryEXP");
		tmpDevelopPoint = GlobalParam.developPoint;

		if(GlobalParam.nowStep == GlobalParam.STEP.BATTLEWIN){
			if(GlobalParam.langage == 0){
				winLabel.text = "勝利";
			}else{
				winLabel.text = "VICTORY";
			}
		}else{
			// Any step other than a win is treated as a loss from here on, and SaveDatas relies on
			// this.
			GlobalParam.nowStep = GlobalParam.STEP.BATTLELOSE;
			if(GlobalParam.langage == 0){
				winLabel.text = "敗北";
			}else{
				winLabel.text = "DEFEAT";
			}
			winSprite[0].color = loseColor[0];
			winSprite[1].color = loseColor[1];
			winSprite[2].color = loseColor[1];
		}

		// Counts base entries equal to 1. With 3 of 4, the label below shows 75.
		for(int i = 0; i < GlobalParam.baseState.Length; i++){
			if(GlobalParam.baseState[i] == 1){
				baseCount++;
			}
		}

		// Starting at 1 keeps the kill ratio finite. Mission columns 0 to 4 holding -1 are
		// skipped.
		int denomin = 1;
		for(int i = 0; i < 5; i++){
			if(MissionData.MissionDatas[GlobalParam.MissionID,i] != -1){
				denomin += MissionData.MissionDatas[GlobalParam.MissionID,i];
			}
		}
		// Taken as a float so the base ratio is not integer-divided to 0.
		float denomin2 = GlobalParam.baseState.Length;
		baseNumLabel.text = ((int)(baseCount / denomin2 * 100)).ToString();
		destroyNumLabel.text = GlobalParam.killCount.ToString();
		timeLimit.text = battleView.nowtime.ToString("F0");

		if(GlobalParam.nowStep == GlobalParam.STEP.BATTLEWIN){
			soundControoler.SoundPlay(10);
			PlayerPrefs.SetInt("LoseCount",0);
			// The rank averages in stages. With 8 kills and denomin 10, the kill term is 0.8. With
			// 3 of 4 bases it becomes (0.8+0.75)/2=0.775. If column 11 is 300 and nowtime is 200,
			// the time term is 100/105=0.952, giving 0.864. An HP slider of 0.72 gives 0.8, which
			// is under 0.9, so the result is 0.832 and the grade is A.
			float rank = ((float)GlobalParam.killCount) / denomin;
			if(rank > 1.0f){
				rank = 1.0f;
			}
			rank += (baseCount / denomin2);
			rank = rank / 2.0f;
			float timeLimitPosible = (MissionData.MissionDatas[GlobalParam.MissionID,11]-battleView.nowtime)/(MissionData.MissionDatas[GlobalParam.MissionID,11]*0.35f);
			if(timeLimitPosible > 1.0f){
				timeLimitPosible = 1.0f;
			}
			rank += timeLimitPosible;
			rank = rank / 2.0f;

			// The HP term is averaged in only when below 0.9, so high HP leaves the rank
			// unchanged.
			float playerhp = playerBossHP.value/0.9f;
			if(playerhp < 0.9f){
				rank += playerhp;
				rank = rank / 2.0f;
			}

			if(rank >= 1.0f){
				rankLabel.text = "S";
				rankLabel.gradientTop = rankColor[0];
				rankLabel.gradientBottom = rankColor[1];
				GlobalParam.rank = 5;
			}else if(rank >= 0.8f){
				rankLabel.text = "A";
				rankLabel.gradientTop = rankColor[2];
				rankLabel.gradientBottom = rankColor[3];
				// Lower grades shrink the label further, from 80% for A down to 50% for D.
				rankLabel.fontSize = (int)(rankLabel.fontSize*0.8f);
				GlobalParam.rank = 4;
			}else if(rank >= 0.6f){
				rankLabel.text = "B";
				rankLabel.gradientTop = rankColor[4];
				rankLabel.gradientBottom = rankColor[5];
				rankLabel.fontSize = (int)(rankLabel.fontSize*0.7f);
				GlobalParam.rank = 3;
			}else if(rank >= 0.4f){
				rankLabel.text = "C";
				rankLabel.gradientTop = rankColor[6];
				rankLabel.gradientBottom = rankColor[7];
				rankLabel.fontSize = (int)(rankLabel.fontSize*0.6f);
				GlobalParam.rank = 2;
			}else{
				rankLabel.text = "D";
				rankLabel.gradientTop = rankColor[8];
				rankLabel.gradientBottom = rankColor[9];
				rankLabel.fontSize = (int)(rankLabel.fontSize*0.5f);
				GlobalParam.rank = 1;
			}

			// Show Rank

			if(PlayerPrefs.GetInt("ClearMissionRank"+GlobalParam.MissionID) < GlobalParam.rank){
				float tmpTime =  1.6f;
				for(int i = 0; i < (GlobalParam.rank-PlayerPrefs.GetInt("ClearMissionRank"+GlobalParam.MissionID)); i++){
					Invoke("ShowGetPointEff",tmpTime);
					tmpTime += 0.2f;
				}
				Invoke("SaveDatas",tmpTime+starEff.GetComponent<TweenPosition>().duration+1.0f);
			}else{
				Invoke("SaveDatas",2.0f);
			}
			Invoke("ShowRank",2.4f);

			// The win reward comes from column 14 of the mission row, added to gold already
			// gathered in battle.
			GlobalParam.getGold += MissionData.MissionDatas[GlobalParam.MissionID,14];

		}else{
			soundControoler.SoundPlay(11);
			rankLabel.text = "-";
			rankLabel.fontSize = (int)(rankLabel.fontSize*0.5f);
			rankLabel.GetComponent<TweenScale>().enabled = false;
			rankLabel.gameObject.SetActive(true);
			GlobalParam.rank = 1;
			Invoke("SaveDatas",2.6f);
			Invoke("ShowHINT",2.6f);
			// A loss pays half the reward, truncated: 75 of 150.
			GlobalParam.getGold += ((int)(MissionData.MissionDatas[GlobalParam.MissionID,14] / 2.0f));
		}

		if(GlobalParam.EXPBunas > 1){
			expBunas.gameObject.SetActive(true);
			expBunas.text = "EXPボーナス"+GlobalParam.EXPBunas+"倍";
			
		}

		// Rank bonus of getGold·rank²/15, truncated. With 100 gold at rank 4, that adds 106, for
		// 206.
		GlobalParam.getGold +=(int)((float)GlobalParam.getGold*(GlobalParam.rank*GlobalParam.rank)/15.0f);

		// The sum is taken in long so the cap comparison cannot wrap. At 999999999 or above, gold
		// is pinned to the cap.
		long tmpGold = GlobalParam.haveGold + (long)GlobalParam.getGold;
		if(tmpGold < 999999999){
			GlobalParam.haveGold += GlobalParam.getGold;
		}else{
			GlobalParam.haveGold = 999999999;
		}
		// The payout is already in haveGold, and this only holds the display counter until
		// ShowGetGold.
		AddGoldEnd = true;

		Invoke("ShowBaseNum",1.0f);
		Invoke("ShowDestroy",1.4f);
		Invoke("ShowRimitTime",1.8f);
	}

	void ShowBaseNum(){
		baseNumLabel.gameObject.SetActive(true);
		soundControoler.SoundPlay(17);
	}
	void ShowDestroy(){
		destroyNumLabel.gameObject.SetActive(true);
		soundControoler.SoundPlay(17);
	}
	void ShowRimitTime(){
		timeLimit.gameObject.SetActive(true);
		soundControoler.SoundPlay(17);
	}
	/// <summary>
	/// Gold counting starts 0.5 s after the rank appears, at 2.9 s on a win.
	/// </summary>
	void ShowRank(){
		rankLabel.gameObject.SetActive(true);
		soundControoler.SoundPlay(18);
		Invoke("ShowGetGold",0.5f);
	}
	void ShowHINT(){
		// LoseCount is reset by any win in Start. From the second loss in a row, a hint shows with
		// 1 in 2 odds, since Random.Range(0,2) yields 0 or 1. Showing a hint resets the count.
		PlayerPrefs.SetInt("LoseCount",PlayerPrefs.GetInt("LoseCount")+1);
		if(PlayerPrefs.GetInt("LoseCount") > 1){
			int rand = Random.Range(0,2);
			if(rand == 0){
				hintText.gameObject.SetActive(true);
				int randHint = Random.Range(0,hintTextJP.Length);
				if(GlobalParam.langage == 0){
					hintText.text = hintTextJP[randHint];
				}else{
					hintText.text = hintTextEn[randHint];
				}
				soundControoler.SoundPlay(1);
				PlayerPrefs.SetInt("LoseCount",0);
			}
		}
	}
	
	/// <summary>
	/// Each counter moves one step per frame until it equals its target.
	/// </summary>
	void Update () {
		if(!AddGoldEnd){
			if(tmpGetGold != GlobalParam.getGold){
				GetGoldCounter();
			}else{
				AddGoldEnd = true;
			}
		}
		// Runs whenever the values differ. GetDevelopCounter lowers developPoint on each level-up,
		// so this test stays valid across levels.
		if(tmpDevelopPoint != GlobalParam.developPoint){
			GetDevelopCounter();
		}
	}

	void GetItemGenerate(){
		int count = GlobalParam.getItemCount;
		int tmpLine = 0;
		for(int i = 0; i < count; i++){
			// One plate per acquired item, with the item ID pair taken from getItemID row i. The
			// back-reference lets the icon reach this controller.
			GameObject obj = Instantiate(itemPlate);
			obj.transform.parent = ItemGrid.transform;

			obj.transform.localScale = new Vector3(1,1,1);
			obj.transform.position = new Vector3(obj.transform.position.x,obj.transform.position.y,0);
			obj.GetComponent<ItemIcon>().ShowItemIcon(
				GlobalParam.getItemID[i,0],
				GlobalParam.getItemID[i,1]
			);
			obj.GetComponent<ItemIcon>().resultControoler = this;
			tmpLine++;

			GetState.SetItemData(GlobalParam.getItemID[i,0],GlobalParam.getItemID[i,1]);
		}
		// Enabled only after every plate is parented, so the grid can lay them all out.
		ItemGrid.GetComponent<UIGrid>().enabled = true;
	}

	public void CloseResultWindow () {
		// Closing waits for SaveDatas (saveFlg), for no open window or tutorial, and for no close
		// already in progress.
		if(!GlobalParam.tyutorealFlg && !GlobalParam.WindowOpenFlg && !closeFlg && saveFlg){
			BlackEff.SetActive(true);

			BlackEff.GetComponent<TweenAlpha>().PlayReverse();
			BlackEff.GetComponent<TweenAlpha>().ResetToBeginning();
			BlackEff.GetComponent<TweenAlpha>().enabled = true;
			// The scene loads after 0.8 s so the fade can play first.
			Invoke("ChangeSean",0.8f);
			closeFlg = true;
		}
	}

	void ChangeSean(){
		Application.LoadLevel("Home");
	}

	void GetGoldCounter(){

		// Bigger gaps take bigger steps per frame. A gap of 30 adds 8, and a gap of 500 adds 100.
		int diff = GlobalParam.getGold - tmpGetGold;

		if(tmpGetGold < GlobalParam.getGold){
			if(diff < 10){
				tmpGetGold += 1;
			}else if(diff < 10){
				tmpGetGold += 2;
			}else if(diff < 25){
				tmpGetGold += 4;
			}else if(diff < 50){
				tmpGetGold += 8;
			}else if(diff < 100){
				tmpGetGold += 16;
			}else if(diff < 200){
				tmpGetGold += 32;
			}else{
				tmpGetGold += 100;
			}
		}
		getGoldLabel.text = tmpGetGold.ToString()+"G";
	}

	void ShowGetGold () {
		getGoldLabel.gameObject.SetActive(true);
		AddGoldEnd = false;
	}

	void GetDevelopCounter(){
		int diff = GlobalParam.developPoint - tmpDevelopPoint;
		
		// Step size grows with the gap, from 1 up to 100 per frame.
		if(tmpDevelopPoint < GlobalParam.developPoint){
			if(diff < 10){
				tmpDevelopPoint += 1;
			}else if(diff < 50){
				tmpDevelopPoint += 2;
			}else if(diff < 100){
				tmpDevelopPoint += 5;
			}else if(diff < 5000){
				tmpDevelopPoint += 50;
			}else{
				tmpDevelopPoint += 100;
			}
		}
		// On reaching nextExp, the counter restarts at 0 and nextExp is taken off the target, so
		// the excess carries over. With nextExp 100 and target 120, the bar refills from 0 to 20
		// at the next level.
		if(tmpDevelopPoint >= nextExp){
			tmpDevelopPoint = 0;
			GlobalParam.developPoint -= nextExp;
			levelUpObj.SetActive(true);
			levelUpObj.GetComponent<TweenPosition>().ResetToBeginning();
			levelUpObj.GetComponent<TweenPosition>().PlayForward();
			CancelInvoke("HideLevelUP");
			Invoke("HideLevelUP",1.0f);
			levelUpCount++;
			// Shows the level after every level-up counted so far, as GetNextEXP does. The saved
			// level only changes in SaveDatas.
			levelLavel.text = "Lv."+(PlayerPrefs.GetInt("CountryLevel")+1+levelUpCount);
			GetNextEXP();
		}
		// Next EXP
		if(PlayerPrefs.GetInt("CountryLevel") < UnitData.CountryData.GetLength(0)){
			levelEXPLavel.text = tmpDevelopPoint+"/"+nextExp;
			developBar.value = (float)tmpDevelopPoint/nextExp;
		}else{
			levelEXPLavel.text = "MAX";
			developBar.value = 1.0f;
		}
	}

	/// <summary>
	/// saveFlg makes this run once even though it is scheduled from several paths. A loss also
	/// starts the gold counter here at 2.6 s.
	/// </summary>
	void SaveDatas(){
		if(!saveFlg){
			if(levelUpCount > 0){
				PlayerPrefs.SetInt("CountryLevel",PlayerPrefs.GetInt("CountryLevel") + levelUpCount);
				PlayerPrefs.SetInt("countryLevelUpFlg",1);
			}

			if(GlobalParam.nowStep == GlobalParam.STEP.BATTLEWIN){
				// Clear progress and CountryEXP are saved only when a win beats the stored best
				// rank. HaveGold below is always saved.
				if(PlayerPrefs.GetInt("ClearMissionRank"+GlobalParam.MissionID) < GlobalParam.rank){
					if(PlayerPrefs.GetInt("ClearDansion"+GlobalParam.areaID) < GlobalParam.MissionID){
						PlayerPrefs.SetInt("ClearDansion"+GlobalParam.areaID,GlobalParam.MissionID);
						// The next area opens only if it exists and its column 1 names the mission
						// after this one.
						if(MissionData.AreaDatas.GetLength(0) > GlobalParam.areaID+1){
							if(MissionData.AreaDatas[GlobalParam.areaID+1,1] == GlobalParam.MissionID+1){
								PlayerPrefs.SetInt("OpenDansion",PlayerPrefs.GetInt("OpenDansion") + 1);
							}
						}
						// Scans event rows in ascending order, so the last match with column 1
						// equal to 1, column 5 equal to this mission and an index above
						// CurrentEvent sets NextEventID.
						for(int i = 0; i < EventData.eventCntorrolData.GetLength(0); i++){
							if(EventData.eventCntorrolData[i,1] == 1){
								if(GlobalParam.MissionID == EventData.eventCntorrolData[i,5]){
									if(PlayerPrefs.GetInt("CurrentEvent") < i){
										PlayerPrefs.SetInt("NextEventID",i);
									}
								}
							}
						}
					}

					PlayerPrefs.SetInt("ClearMissionRank"+GlobalParam.MissionID,GlobalParam.rank);
					PlayerPrefs.SetInt("CountryEXP",GlobalParam.developPoint);
				}
			} else {
				ShowGetGold();
			}
			saveFlg = true;
			PlayerPrefs.SetInt("HaveGold",GlobalParam.haveGold);

			// Tutorial stage 2 moves to 4 with tutorial 3, and stages 7–9 move to 10 with tutorial
			// 9. WindowOpenFlg blocks closing while the tutorial runs.
			if(PlayerPrefs.GetInt("TrainingTyutorealFlg") == 2){
				GlobalParam.tyutorealID = 3;
				GlobalParam.WindowOpenFlg = true;
				PlayerPrefs.SetInt("TrainingTyutorealFlg",4);
				Invoke("CallTyutoreal",0.5f);
			}else if(PlayerPrefs.GetInt("TrainingTyutorealFlg") >= 7 && PlayerPrefs.GetInt("TrainingTyutorealFlg") < 10){
				PlayerPrefs.SetInt("TrainingTyutorealFlg",10);
				GlobalParam.tyutorealID = 9;
				GlobalParam.WindowOpenFlg = true;
				Invoke("CallTyutoreal",0.5f);
			}
		}
	}

	void CallTyutoreal(){
		battleControoler.StartTyutoreal();
	}

	public void showItemDetealWindow(int itemID){
		// The shared flag allows one window at a time. CloseItemWindow clears it.
		if(!GlobalParam.WindowOpenFlg){
			itemDtealWindow.SetActive(true);
			itemDtealWindow.GetComponent<ItemPlate>().InstancePlate(itemID,false,6,-1,-1);
			GlobalParam.WindowOpenFlg = true;
		}
	}

	public void CloseItemWindow(){
		itemDtealWindow.SetActive(false);
		GlobalParam.WindowOpenFlg = false;
	}

	void GetNextEXP(){
		// Reads the CountryData row after the current level plus pending level-ups. With 10 rows
		// at level 3, it reads row 4. Without a following row, it falls back to 100000.
		if(UnitData.CountryData.GetLength(0)-1 > PlayerPrefs.GetInt("CountryLevel")+levelUpCount){
			nextExp = UnitData.CountryData[PlayerPrefs.GetInt("CountryLevel")+levelUpCount+1,0];
		}else{
			nextExp = 100000;
		}
	}

	void HideLevelUP(){
		levelUpObj.SetActive(false);
	}

	void ShowGetPointEff(){
		// The star spawns at the rank label and tweens in from 230 units to its right. It is
		// destroyed when its tween ends, at the moment EndStarEff adds its 10 points.
		GameObject obj = Instantiate(starEff,rankLabel.gameObject.transform.position,starEff.transform.rotation);
		obj.transform.parent = this.gameObject.transform.parent;
		obj.transform.localScale = new Vector3(1,1,1);
		obj.GetComponent<TweenPosition>().from = new Vector3(rankLabel.gameObject.transform.position.x+230.0f,rankLabel.gameObject.transform.position.y,rankLabel.gameObject.transform.position.z);
		obj.GetComponent<TweenPosition>().PlayForward();
		Destroy(obj,obj.GetComponent<TweenPosition>().duration);
		Invoke("EndStarEff",obj.GetComponent<TweenPosition>().duration);
	}

	void EndStarEff(){
		GlobalParam.developPoint+=10;
		soundControoler.SoundPlay(1);
	}

}
