/*
 * Runs a battle scene as a step machine over shared GlobalParam state. Awake clears per-battle
 * globals, turns on as many bases as the mission lists and places the enemy boss. Update then
 * either runs the current step or, when a next step is queued, does that step's one-time entry
 * work and makes it current. During BATTLE it fills per-slot unit timers, spawns units through
 * UnitGenerate, refills cost and starts enemy waves as the player front moves forward. Other
 * components queue steps by writing GlobalParam.nextStep, and the public methods move the battle
 * lines, toggle summon mode (which freezes time) and switch game speed.
 */
using UnityEngine;

public class BattleControoler : MonoBehaviour {
	public UnitGenerate unitGenerate;
	public BattleView battleView;
	/// <summary>
	/// Seconds the BATTLESTANDY step counts in gameStartAddTime, outside the tutorial, before it
	/// queues BATTLE.
	/// </summary>
	private float gameStartTime=3.5f;
	private float gameStartAddTime;
	/// <summary>
	/// Cost is refilled once each time addCostTime passes this many seconds.
	/// </summary>
	private float costRecoverTime=2f;
	private float addCostTime;
	public Color[] buttonColor;
	public GameObject resultWindow;
	public GameObject blackSeet;
	/// <summary>
	/// Wave n spawns once the player front reaches wavePos[n]-2; waveCount is the index of the next
	/// wave and only increases.
	/// </summary>
	public float[] wavePos;
	int waveCount;
	public GameObject[] baseObj;
	public GameObject[] safeBaseObj;
	float addCannonTime;
	public UISlider cannonBar;
	public SoundController soundControoler;
	/// <summary>
	/// Enemy spawn x range used when no unclaimed base is found, set in Awake to boss x -2 through
	/// boss x +1.
	/// </summary>
	float[] defaltEnemySpornPos=new float[2];
	/// <summary>
	/// Index 0 is the player-side line x and index 1 is the enemy-side line x.
	/// </summary>
	public float[] battlePoint=new float[2];
	public GameObject tyutorealPanel,tyutorealCamera;
	float cannonTime=20;
	/// <summary>
	/// Last player front seen by CheckBattleFeald; it starts at -10000 rather than the reset value
	/// -100, so the first BATTLE frame still counts as a change.
	/// </summary>
	float tmpBattleFealdPoint=-10000;
	bool BlackSeetShowFlg;
	public GameObject grandObj,playerGrandObj;
	float grandObjMargin=1;
	public Light light;
	public GameObject callUnitLabel;
	public UILabel callunitButtonLavel;
	public string[] callUnitButtonTextJP,callUnitButtonTextEn;
	bool hightSpeedFlg;
	public GameObject[] gameSpeedButtonIcon;
	/// <summary>
	/// Time scale restored on leaving summon mode, either 1 or 1.8.
	/// </summary>
	float gameSpeed=1;
	// Use this for initialization
	void Awake () {
		// Globals left over from an earlier battle are cleared before anything below reads them.
		DataReset();
		// The base count comes from mission column 7; every used base is shown and starts in state
		// -1, so baseObj must hold at least that many entries.
		GlobalParam.baseState=new int[MissionData.MissionDatas[GlobalParam.MissionID,7]];
		for(int i=0;i<GlobalParam.baseState.Length;i++){
			baseObj[i].SetActive(true);
			GlobalParam.baseState[i]=-1;
		}
		// From mission 2 on, each base except the last has a one-in-four chance of showing its
		// safe object, because the int Random.Range(0,4) returns 0 to 3.
		if(GlobalParam.MissionID>=2){
			for(int i=0;i<GlobalParam.baseState.Length-1;i++){
				int count=Random.Range(0,4);
				if(count==0)safeBaseObj[i].SetActive(true); 
			}
		}
		// The enemy line starts at the first base.
		battlePoint[1]=baseObj[0].transform.position.x;
		GlobalParam.nextStep=GlobalParam.STEP.BATTLESTANDY;
		blackSeet.SetActive(true);
		GlobalParam.defaltGrandPos[0]=grandObj.transform.position;
		// The boss moves 5 units left for each unused base; for example, with 5 baseObj and a
		// mission using 3, x is the default minus 10.
		GlobalParam.EnemyBossPos=new Vector3(GlobalParam.EnemyBossDefaltPos.x-(baseObj.Length-MissionData.MissionDatas[GlobalParam.MissionID,7])*5,GlobalParam.EnemyBossDefaltPos.y,GlobalParam.EnemyBossDefaltPos.z);
		GlobalParam.EnemyEndPosX=GlobalParam.EnemyBossPos.x-1.5f;
		defaltEnemySpornPos[0]=GlobalParam.EnemyBossPos.x-2f;
		defaltEnemySpornPos[1]=GlobalParam.EnemyBossPos.x+1f;
		// Starts the enemy cost cap growing by one every 5 seconds.
		Invoke("AddMaxEemyCost",5);
		if(GlobalParam.langage==0){
			callunitButtonLavel.text=callUnitButtonTextJP[0];
		}else{
			callunitButtonLavel.text=callUnitButtonTextEn[0];
		}
	}

	private void DataReset(){
		GlobalParam.torejyarNewFlg=false;
		GlobalParam.choiceUnit=0;
		GlobalParam.torejyarNewFlg=false;
		GlobalParam.playerFlontPos=-100;
		GlobalParam.killCount=0;
		GlobalParam.rank=0;
		GlobalParam.cannonLevel=0;
		GlobalParam.nowUnitNum=0;
		GlobalParam.nowEnemyNum=0;
		GlobalParam.nowEnemyTotalCost=0;
		// The enemy cost cap starts at 60% of mission column 12, truncated and held to at most 8;
		// for example, 20 gives 12, which is cut to 8.
		GlobalParam.maxEnemyTotalCost=(int)(MissionData.MissionDatas[GlobalParam.MissionID,12]*0.6f);
		if(GlobalParam.maxEnemyTotalCost>8)GlobalParam.maxEnemyTotalCost=8;
		GlobalParam.getGold=0;
		GlobalParam.getItemCount=0;
		GlobalParam.instanceTextCount[0]=0;
		GlobalParam.instanceTextCount[1]=0;
		GlobalParam.addUnitRecoverTime=new float[GlobalParam.playerPartyNum];
		GlobalParam.unitRecoverTime=new float[GlobalParam.playerPartyNum];
		GlobalParam.instanceUnitNum=new int[GlobalParam.playerPartyNum];
		GlobalParam.addUnitNum=new float[GlobalParam.playerPartyNum];
		for( int i=0;i<GlobalParam.playerPartyNum;i++){
			GlobalParam.addUnitRecoverTime[i]=0;
			GlobalParam.instanceUnitNum[i]=0;
			GlobalParam.addUnitNum[i]=0;
		}
		GlobalParam.maxCost=UnitData.CountryData[PlayerPrefs.GetInt("CountryLevel"),3];
		// The battle begins with a quarter of maxCost, truncated.
		GlobalParam.nowCost=(int)(GlobalParam.maxCost*0.25f);
		GlobalParam.maxUnitNum=UnitData.CountryData[PlayerPrefs.GetInt("CountryLevel"),4];
		battlePoint[0]=GlobalParam.PlayerBossPos.x;
		GetDoropItem.BuildList();
		
	}
	/// <summary>
	/// The method increments first and reschedules only while the cap is below mission column 12;
	/// for example, with 10 the cap climbs 6, 7, 8, 9, 10 and then stops.
	/// </summary>
	private void AddMaxEemyCost(){
		GlobalParam.maxEnemyTotalCost++;
		if(GlobalParam.maxEnemyTotalCost<MissionData.MissionDatas[GlobalParam.MissionID,12])Invoke("AddMaxEemyCost",5);
	}
	// Update is called once per frame
	void Update () {
		// NONE means no step change is pending, so the current step's per-frame work runs.
		if(GlobalParam.nextStep==GlobalParam.STEP.NONE){
			switch(GlobalParam.nowStep){
			// While the tutorial flag is set the start countdown is held.
			case GlobalParam.STEP.BATTLESTANDY:if(!GlobalParam.tyutorealFlg){
				gameStartAddTime+=Time.deltaTime;
				if(gameStartAddTime>gameStartTime){
					GlobalParam.nextStep=GlobalParam.STEP.BATTLE;
				}}
				break;
			case GlobalParam.STEP.BATTLE:
				// A slot with a positive recovery time keeps adding time until its spawn
				// conditions all hold, so a blocked slot spawns on the first frame its stop flag
				// clears or the unit count drops.
				for( int i=0;i<GlobalParam.instanceUnitNum.GetLength(0);i++){
					if(GlobalParam.unitRecoverTime[i]>0){
						GlobalParam.addUnitRecoverTime[i]+=Time.deltaTime;
						if(GlobalParam.addUnitRecoverTime[i]>=GlobalParam.unitRecoverTime[i]&&!unitGenerate.addUnitStopFlg[i]&&GlobalParam.nowUnitNum<GlobalParam.maxUnitNum){
							unitGenerate.PlayerUnitGenerate(i);
							GlobalParam.addUnitRecoverTime[i]=0;
							unitGenerate.UnitButtanShow(i);
						}
						unitGenerate.unitChargeBar[i].value=GlobalParam.addUnitRecoverTime[i]/GlobalParam.unitRecoverTime[i];
					}
				}
				addCostTime+=Time.deltaTime;
				if(addCostTime>costRecoverTime){
					if(GlobalParam.nowCost<GlobalParam.maxCost){
						// Adds 0.75% of maxCost, truncated; maxCost 1000 gives 7 every 2 seconds,
						// and below 134 the gain is 0.
						GlobalParam.nowCost+=(int)(GlobalParam.maxCost*0.0075f);
						unitGenerate.CheckUnitButton();
					}
					addCostTime=0;
				}
				CheckBattleFeald();
				break;
			}
		}else{
			// The entry work runs once per queued step; the step is then made current and nextStep
			// is set back to NONE.
			switch(GlobalParam.nextStep){
			case GlobalParam.STEP.BATTLESTANDY:
				BossInstance();
				// Training progress kept in PlayerPrefs picks the opening: 1 starts tutorial 1, 4
				// through 8 is set to 6 and starts tutorial 6, 10 starts tutorial 10, and any
				// other value plays the READY/GO text.
				if(PlayerPrefs.GetInt("TrainingTyutorealFlg")==1){
					GlobalParam.tyutorealID=1;
					StartTyutoreal();
				}else if(PlayerPrefs.GetInt("TrainingTyutorealFlg")>=4&&PlayerPrefs.GetInt("TrainingTyutorealFlg")<9){
					PlayerPrefs.SetInt("TrainingTyutorealFlg",6);
					GlobalParam.tyutorealID=6;
					StartTyutoreal();
				}else if(PlayerPrefs.GetInt("TrainingTyutorealFlg")==10){
					GlobalParam.tyutorealID=10;
					StartTyutoreal();
				}else{
					battleView.GameTextShow(0);
				}
				break;
			case GlobalParam.STEP.BATTLEWIN:
				soundControoler.CallBGMStop();
				battleView.GameTextShow(1);
				// The result window opens 3 seconds after the finish text.
				Invoke("ShowResut",3);
				break;
			case GlobalParam.STEP.BATTLELOSE:
				soundControoler.CallBGMStop();
				battleView.GameTextShow(2);
				Invoke("ShowResut",3);
				break;
			case GlobalParam.STEP.TIMEOVER:
				soundControoler.CallBGMStop();
				battleView.GameTextShow(3);

				Invoke("ShowResut",3);
				break;
			}
			GlobalParam.nowStep=GlobalParam.nextStep;
			GlobalParam.nextStep=GlobalParam.STEP.NONE;
		}
	}
	private void ShowResut(){
		// Normal speed is restored before the results are shown.
		Time.timeScale=1;
		resultWindow.SetActive(true);
	}
	//バトルの開始処理の際に呼ばれる
	private void BossInstance(){
		// Creates the two bosses, one on the player side at PlayerBossPos and one on the enemy
		// side at EnemyBossPos.
		unitGenerate.UnitObjGenerate(0,true,GlobalParam.PlayerBossPos,true);
		unitGenerate.UnitObjGenerate(0,false,GlobalParam.EnemyBossPos,true);
	}
	public void HideBlackSeet(){
		// The flag lets the sheet be hidden only once.
		if(!BlackSeetShowFlg){
			blackSeet.SetActive(false);
			BlackSeetShowFlg=true;	
		}
	}

	//バトルフィールドの状態の変更を監視する
	private void CheckBattleFeald(){
		// The check runs only when the front has moved, starts at most one wave per change and
		// takes waves strictly in order.
		if(tmpBattleFealdPoint!=GlobalParam.playerFlontPos){
			tmpBattleFealdPoint=GlobalParam.playerFlontPos;
			if(waveCount<wavePos.Length){
				if(GlobalParam.playerFlontPos>=wavePos[waveCount]-2){
					unitGenerate.EnemyWaveGenerate(waveCount);
					waveCount++;
				}
			}
		}
	}


	//バトルフィールドが拠点を跨ぐ処理
	public void ChangePlayerBattleFeald(){
		// Scanning from index 0, the last base in state 1 before the first -1 becomes the player
		// line, and states other than 1 and -1 are skipped; for example, [1,1,-1] puts the line at
		// base 1. If no base qualifies, the line and ground go back to the boss.
		bool flg=true;
		for(int i=0;i<GlobalParam.baseState.Length;i++){
			if(GlobalParam.baseState[i]==1){
				battlePoint[0]=baseObj[i].transform.position.x;
				flg=false;
			}else if(GlobalParam.baseState[i]==-1){break;}
		}

		//背景の移動
		if(flg){
			grandObj.GetComponent<TweenPosition>().from=grandObj.transform.position;
			grandObj.GetComponent<TweenPosition>().to= GlobalParam.defaltGrandPos[0];
			grandObj.GetComponent<TweenPosition>().ResetToBeginning();
			grandObj.GetComponent<TweenPosition>().PlayForward();
			playerGrandObj.GetComponent<TweenAlpha>().PlayForward();
			battlePoint[0]=GlobalParam.PlayerBossPos.x;

		}else{
			grandObj.GetComponent<TweenPosition>().from=grandObj.transform.position;
			// The ground slides to the new player line plus grandObjMargin.
			grandObj.GetComponent<TweenPosition>().to= new Vector3( battlePoint[0]+grandObjMargin,grandObj.transform.position.y,grandObj.transform.position.z);
			grandObj.GetComponent<TweenPosition>().ResetToBeginning();
			grandObj.GetComponent<TweenPosition>().PlayForward();
			playerGrandObj.GetComponent<TweenAlpha>().PlayForward();
		}

		//エネミー出現位置の変更
		flg=true;
		// Scanning from the last base back to the nearest state-1 base, the lowest -1 base found
		// becomes the enemy line; for example, [1,-1,-1] gives base 1, and enemies then spawn from
		// that x to x+4.
		for(int i=GlobalParam.baseState.Length-1;i>=0;i--){
			if(GlobalParam.baseState[i]==-1){
				battlePoint[1]=baseObj[i].transform.position.x;
				flg=false;
			}else if(GlobalParam.baseState[i]==1){break;}
		}
		if(flg){
			unitGenerate.XPosLimit[0]=defaltEnemySpornPos[0];
			unitGenerate.XPosLimit[1]=defaltEnemySpornPos[1];
		}else{
			unitGenerate.XPosLimit[0]=battlePoint[1];
			unitGenerate.XPosLimit[1]=battlePoint[1]+4;
		}

	}

	/// <summary>
	/// num selects TextCountDown0 or TextCountDown1, which lowers that counter one second later.
	/// </summary>
	public void CallTextCountDown(int num){
		Invoke("TextCountDown"+num,1);
	
	}

	private void TextCountDown0(){
		GlobalParam.instanceTextCount[0]--;
	}

	private void TextCountDown1(){
		GlobalParam.instanceTextCount[1]--;
	}


	public void CallAddUnit(){
		// Summon mode can be toggled only during BATTLE, outside the tutorial, once training
		// progress reaches 7.
		if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE&&!GlobalParam.tyutorealFlg&&PlayerPrefs.GetInt("TrainingTyutorealFlg")>=7){
			if(GlobalParam.CallUnitModeFlg){
				// Leaving summon mode needs progress 9; it restores gameSpeed, the light, the unit
				// button and the label text.
				if(PlayerPrefs.GetInt("TrainingTyutorealFlg")>=9){
					Time.timeScale=gameSpeed;
					GlobalParam.CallUnitModeFlg=false;
					light.intensity=1.1f;
					unitGenerate.unitButton[GlobalParam.choiceUnit].GetComponent<TweenPosition>().PlayReverse();
					playerGrandObj.GetComponent<TweenAlpha>().style=UITweener.Style.Once;
					callUnitLabel.SetActive(false);
					if(GlobalParam.langage==0){
						callunitButtonLavel.text= callUnitButtonTextJP[0];
					}else{
						callunitButtonLavel.text=callUnitButtonTextEn[0];
					}
					CallUnitModeShow();
				}
			}else{
				// The button slide, the pulsing ground and the dim light start at once, while the
				// mode flag and the freeze at time scale 0 follow 0.1 seconds later.
				Invoke("CallAddUnitFlgOn",0.1f);
					unitGenerate.unitButton[GlobalParam.choiceUnit].GetComponent<TweenPosition>().PlayForward();
					playerGrandObj.GetComponent<TweenAlpha>().style=UITweener.Style.PingPong;
					playerGrandObj.GetComponent<TweenAlpha>().PlayForward();
					light.intensity=0.5f;
					callUnitLabel.SetActive(true);
					if(GlobalParam.langage==0){
					callunitButtonLavel.text=callUnitButtonTextJP[1];
				}else{
					callunitButtonLavel.text=callUnitButtonTextEn[1];
				}
				
				// At progress 7, the first entry also starts tutorial step 7.
				if(PlayerPrefs.GetInt("TrainingTyutorealFlg")==7){
					GlobalParam.tyutorealID=7;
					StartTyutoreal();
				}
			}
		}
	}


	private void CallAddUnitFlgOn(){
		GlobalParam.CallUnitModeFlg=true;
		Time.timeScale=0;
		CallUnitModeShow();
	}
	//召喚モードの表示を行う
	private void CallUnitModeShow(){
		// Every slot's button is refreshed; in summon mode the capacity label shows when the unit
		// cap is reached, and on leaving, the chain count resets and its label hides.
		for(int i=0;i<GlobalParam.instanceUnitNum.GetLength(0);i++){
			unitGenerate.UnitButtanShow(i);
		}
		if(GlobalParam.CallUnitModeFlg){
			if(GlobalParam.nowUnitNum>=GlobalParam.maxUnitNum){
				unitGenerate.ShowCapastyOverLavel();
			}
		}else{
			unitGenerate.ChainCount=0;
			unitGenerate.chainLabel.gameObject.SetActive(false);
		}
	}

	//バトルスピードの変更用
	public void GameSpeedButton(){
		if(!GlobalParam.tyutorealFlg){
			if(hightSpeedFlg){
				gameSpeed=1;
				hightSpeedFlg=false;
				gameSpeedButtonIcon[0].SetActive(true);
				gameSpeedButtonIcon[1].SetActive(false);
			}else{
				gameSpeed=1.8f;
				hightSpeedFlg=true;
				gameSpeedButtonIcon[1].SetActive(true);
				gameSpeedButtonIcon[0].SetActive(false);
			}
			// In summon mode the time scale stays 0 and the new speed applies on exit through
			// gameSpeed.
			if(!GlobalParam.CallUnitModeFlg)	Time.timeScale=gameSpeed;
		}
	}
	public void StartTyutoreal(){
		tyutorealPanel.SetActive(true);
		// The tutorial panel is told by SendMessage to begin, using the tyutorealID set by the
		// caller.
		tyutorealPanel.SendMessage("StartTyutoreal");
		tyutorealCamera.SetActive(true);
	}
}
