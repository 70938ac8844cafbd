/*
 * Spawns the battle's units. Start loads the party's prefabs and the mission's six enemy slots.
 * Enemies then keep arriving from one timed coroutine per filled slot, from delayed opening
 * placements, and from weighted random filler draws, which also drive wave bursts. Every spawn
 * except the opening placements goes through UnitObjGenerate, which checks cost and caps,
 * instantiates the prefab, attaches an HP bar and the shared effect references, and finally sends
 * UnitDataInstance. Player spawns come from the slot buttons, and GetCost prices each deploy from
 * the chain count and equipped items. Counts and costs live in GlobalParam, shared with other
 * scripts.
 */
using UnityEngine;
using System.Collections;

public class UnitGenerate : MonoBehaviour {

	public GameObject[] enemyObj;
	public GameObject[] playerObj;
	public GameObject HPpanel;
	public GameObject[] panel;
	public GameObject[] HPbar;
	public UISlider[] BossHPBar;
	public GameObject numberText;
	public GameObject SpornEff;
	public GameObject skillText;
	public GameObject hitEff;
	public GameObject buffEff;
	public GameObject debuffEff;
	public GameObject healEff;
	public GameObject torejarBox;
	public GameObject goldEff;
	public float[] XPosLimit;
	public float[] YPosLimit;
	public float[] ZPosLimit;
	private int keepNum;
	/// <summary>
	/// One row per enemy slot: unit ID (-1 when empty), spawn weight used by EnemyChoice, and
	/// remaining draw limit (-1 means unlimited).
	/// </summary>
	private int [,]enemyEncountData=new int [6,3];
	/// <summary>
	/// Cost discount per chain step in GetCost; with the chain capped at 6, the discount reaches at
	/// most 48%.
	/// </summary>
	private float discountPar=0.08f; 
	private int [] startMemberID;
	/// <summary>
	/// -1 outside a wave; otherwise the wave index that GeneratePos uses to pick the x range.
	/// </summary>
	private int waveCount=-1;
	/// <summary>
	/// Next stanbyLabel index that HideStanbyLabel hides; starts at 3.
	/// </summary>
	private int openCount=3;
	public UILabel[] unitLevelLavel;
	public UILabel[] unitUseNumLavel;
	public UISlider[] unitChargeBar;
	public Color[] UnitButtonColor;
	public GameObject costLavel;
	/// <summary>
	/// Counts non-boss enemies spawned through UnitObjGenerate.
	/// </summary>
	private int generateCount;
	public GameObject[] stanbyLabel;
	/// <summary>
	/// Sum of all slot weights; the exclusive upper bound of the draw in EnemyChoice.
	/// </summary>
	private int maxPar;
	public Color[] chainTextColor;
	public BattleControoler battlecontrooler;
	/// <summary>
	/// Per party slot, true while the player has stopped deploying that unit outside cost mode;
	/// toggled by OnUnitButton.
	/// </summary>
	public bool[] addUnitStopFlg=new bool[GlobalParam.playerPartyNum];
	/// <summary>
	/// Index of the next opening pair that FarstEnemyGenerate reads.
	/// </summary>
	private int farstEnemyCount;
	public UILabel attackMenberLabel;
	public UILabel chainLabel;
	/// <summary>
	/// Consecutive call-mode deploys; raised in UnitObjGenerate, reset to 0 by GetCost whenever the
	/// unit cap is reached.
	/// </summary>
	public int ChainCount;
	public UILabel nowUnitLabel;
	/// <summary>
	/// Cost computed during the affordability check in UnitObjGenerate and deducted later in the
	/// same call.
	/// </summary>
	private int generateCost;
	public Color[] stanbyColor;
	public UIButton[] unitButton;
	public Color[] buttonColor;
	public UISprite[] unitSprite;
	public Color[] costColor;
	public GameObject[] tyutorealHand;
	void Start () {
		startMemberID=GetState.GetStartMember(GlobalParam.playerPartyNum);
		playerObj=new GameObject[startMemberID.Length];
		int rarity=1;
		for(int i=0;i<startMemberID.Length;i++){
			if(startMemberID[i]!=-1){
				// Prefab name is "ch" plus column 0 padded to three digits, e.g. 7 becomes
				// "ch007".
				playerObj[i]=Resources.Load("ch"+ UnitData.UnitDatas[startMemberID[i],0].ToString("D3"))as GameObject;
				unitSprite[i].spriteName="Unit_"+ UnitData.UnitDatas[startMemberID[i],0];
				unitLevelLavel[i].text=PlayerPrefs.GetInt("unitLevel"+startMemberID[i]).ToString();
				// The slot starts with column 8 as its deploy count and column 11 divided by 10 as
				// recovery time, e.g. 30 gives 3.
				GlobalParam.addUnitNum[i]=UnitData.UnitDatas[startMemberID[i],8];
				GlobalParam.unitRecoverTime[i]=	UnitData.UnitDatas[startMemberID[i],11]/10f;		
			}else{
				// An empty slot gets a disabled button greyed with buttonColor[1], with its
				// sprite, labels and charge bar hidden.
				unitButton[i].enabled=false;
				unitButton[i].defaultColor=buttonColor[1];
				unitSprite[i].color=buttonColor[1];
				unitUseNumLavel[i].color=buttonColor[1];
				unitLevelLavel[i].color=buttonColor[1];
				unitSprite[i].enabled=false;
				unitLevelLavel[i].gameObject.SetActive(false);
				unitUseNumLavel[i].gameObject.SetActive(false);
				unitChargeBar[i].gameObject.SetActive(false);
			}
		}
		enemyObj=new GameObject[6];
		for(int k=0;k<enemyObj.Length;k++){
			if(MissionData.EnemyEncountData[GlobalParam.MissionID,k*3]!=-1){
				enemyObj[k]=Resources.Load("ch" + UnitData.UnitDatas[MissionData.EnemyEncountData[GlobalParam.MissionID,k*3],0].ToString("D3"))as GameObject;
				enemyEncountData[k,0]=MissionData.EnemyEncountData[GlobalParam.MissionID,k*3];
				//会った時の回復時間を*50msして出現率にした場合の数値
				enemyEncountData[k,1]=(int)((1000-UnitData.UnitDatas[enemyEncountData[k,0],11])*(500-UnitData.UnitDatas[enemyEncountData[k,0],11])*0.001f);
				// Weight example: column 11 of 100 gives 900 × 400 × 0.001 = 360. Empty slots keep
				// the default weight 0 and so are never drawn.
				maxPar+=enemyEncountData[k,1];
				enemyEncountData[k,2]=MissionData.EnemyEncountData[GlobalParam.MissionID,k*3+2];
				// Started by name, so each slot needs a matching EnemyGenerateN method. A
				// coroutine runs to its first yield at once, so the slot's unit ID must be stored
				// before this call.
				StartCoroutine("EnemyGenerate"+k);
			}else{
				// Empty slots get no coroutine.
				enemyEncountData[k,0]=-1;
			}
		}
		CheckUnitButton();
		// Opening placements and filler draws begin one second after Start.
		Invoke("StartGenerate",1f); 
	}
	void StartGenerate(){
		float time=0f;//雑魚散らし
		// FarstEnemyData holds (unit ID, position index) pairs per mission, ended by -1. Each pair
		// schedules one FarstEnemyGenerate 0.1 s after the previous one. Because that method reads
		// and advances farstEnemyCount, the calls consume the pairs in order.
		for(int i=0; i< (MissionData.FarstEnemyData.GetLength(1))/2;i++){
			if(MissionData.FarstEnemyData[GlobalParam.MissionID,i*2]!=-1){
				Invoke("FarstEnemyGenerate",time);
				time+=0.1f;
			}else{
				break;
			}
		}
		// Filler draws keep the same 0.1 s spacing after the placements, e.g. 3 placements at 0,
		// 0.1, 0.2 and 2 draws at 0.3, 0.4.
		for (int i=0; i< MissionData.MissionDatas[GlobalParam.MissionID,0]; i++){
			Invoke ("InvogeGenerate",time);
			time += 0.1f;
		}
	}
	public	void EnemyWaveGenerate(int _waveCount){
		float time=0f;//雑魚散らし
		// Set before the draws so GeneratePos uses the wave's x range; wave n's draw count is
		// MissionDatas column 1+n.
		waveCount =_waveCount;
		for (int i=0; i< MissionData.MissionDatas[GlobalParam.MissionID,1+waveCount]; i++){
			Invoke ("InvogeGenerate",time);
			time += 0.1f;
		}
		// The reset lands one step after the last draw, e.g. draws at 0, 0.1, 0.2 and reset at
		// 0.3.
		Invoke ("CanselWaveGenerate",time);
	}

	void CanselWaveGenerate(){
		waveCount =-1;
	}

	void InvogeGenerate(){
		int _enemyNum= EnemyChoice ();
		// Only units whose column 16 value is below 5 spawn from these filler draws; -1 means no
		// slot was drawn (or its limit ran out) and nothing spawns.
		if(_enemyNum!=-1 && UnitData.UnitDatas[(MissionData.EnemyEncountData[GlobalParam.MissionID,_enemyNum*3]),16]<5)//星5の敵が出る場合、雑魚散らしで出る敵からリストに無い星5出現
		UnitObjGenerate (_enemyNum, false, GeneratePos (), false);
	}
	
	void FarstEnemyGenerate(){
		int _farstEnemyID=MissionData.FarstEnemyData[GlobalParam.MissionID,farstEnemyCount*2];
		// x is the position's column 0 shifted by (4 − MissionDatas column 7) × 5, e.g. column 7
		// of 2 moves it 10 lower. y is 0 and z comes from column 1.
		int _farstEnemyPos=MissionData.FarstEnemyData[GlobalParam.MissionID,farstEnemyCount*2+1];
		// ポジションリストから取得したポジションに出現
		Vector3 _farstStartPos=new Vector3(
			EnemyData.EnemyPosData[_farstEnemyPos,0]-(4-MissionData.MissionDatas[GlobalParam.MissionID,7])*5f,
			0,
			EnemyData.EnemyPosData[_farstEnemyPos,1]
			);
		GameObject _targetObj=Resources.Load("ch"+ UnitData.UnitDatas[_farstEnemyID,0].ToString("D3"))as GameObject;
		GameObject _unit=null;
		_unit=Instantiate(_targetObj,_farstStartPos,_targetObj.transform.rotation);
		_unit.GetComponent<CharacterControoler>().unitID=_farstEnemyID;
		GameObject _HPbar=null;
		// Uses the enemy HP bar prefab; unlike UnitObjGenerate, this path neither checks nor
		// changes nowEnemyNum, nowEnemyTotalCost or generateCount.
		_HPbar=Instantiate(HPbar[1]);
		// Assigning transform.parent keeps the world scale, so the local scale is reset to 1 to
		// take on the panel's scale.
		_HPbar.transform.parent=HPpanel.transform;
		_HPbar.transform.localScale=new Vector3(1,1,1);
		_HPbar.GetComponent<UnitHUD>().target=_unit.transform;
		_unit.GetComponent<CharacterControoler>().HPBar=_HPbar;

		_unit.GetComponent<CharacterControoler>().bossFlg=false;
		_unit.GetComponent<CharacterControoler>().panel=panel;
		_unit.GetComponent<CharacterControoler>().HPpanel=HPpanel;
		_unit.GetComponent<CharacterControoler>().playerFlg=false;
		_unit.GetComponent<CharacterControoler>().numberText=numberText;
		_unit.GetComponent<CharacterControoler>().SpornEff=SpornEff;
		_unit.GetComponent<CharacterControoler>().skillText=skillText;
		_unit.GetComponent<CharacterControoler>().hitEff=hitEff;
		_unit.GetComponent<CharacterControoler>().buffEff=buffEff;
		_unit.GetComponent<CharacterControoler>().debuffEff=debuffEff;
		_unit.GetComponent<CharacterControoler>().healEff=healEff;
		_unit.GetComponent<CharacterControoler>().torejarBox=torejarBox;
		_unit.GetComponent<CharacterControoler>().goldEff=goldEff;
		_unit.GetComponent<CharacterControoler>().unitType=1;
		_unit.GetComponent<CharacterControoler>().battleControoler=battlecontrooler;

		// Opening enemies get an attack box twice the size; the center is scaled too, so the box
		// keeps its relative offset.
		if(_unit.GetComponent<CharacterControoler>().AttackCollider.GetComponent<BoxCollider>()!=null){
			_unit.GetComponent<CharacterControoler>().AttackCollider.GetComponent<BoxCollider>().center*=2;
			_unit.GetComponent<CharacterControoler>().AttackCollider.GetComponent<BoxCollider>().size*=2;
		}
	
		// Sent only after every reference is assigned, so the unit's setup sees them all.
		_unit.SendMessage("UnitDataInstance");
		farstEnemyCount++;
	}
	//特定ユニットの出現率から出すエネミー抽選
	int EnemyChoice(){
	
		int enemyResult=-1;
		int enemyRandomCount=0;
		// Random.Range with ints excludes the max, so the draw lies in 0..maxPar−1.
		int totalPar=Random.Range(0,maxPar);
		
		// Running totals pick the slot, e.g. weights 360 and 240 send draws 0–359 to slot 0 and
		// 360–599 to slot 1.
		for(int i=0;i<enemyEncountData.GetLength(0);i++){
			enemyRandomCount += enemyEncountData[i,1];
			if(enemyRandomCount >totalPar){	
				enemyResult = i;
				//限界数のチェック
				// A slot whose limit has run out to 0 spawns nothing; -1 is unlimited.
				if(enemyEncountData[i,2]==0){
					enemyResult=-1;
				}else if(enemyEncountData[i,2]!=-1){
					// Finite limits are spent only here; the EnemyGenerateN coroutines spawn
					// without touching them.
					enemyEncountData[i,2]--;
				}
				break;
			}
		}
		return enemyResult;
	}

	Vector3 GeneratePos(){
		float posx=Random.Range(XPosLimit[0],XPosLimit[1]);
		float posy=Random.Range(YPosLimit[0],YPosLimit[1]);
		float posz=Random.Range(ZPosLimit[0],ZPosLimit[1]);
		// ウェーブ時の出現位置指定用
		if(waveCount!=-1){
			// During a wave, x is drawn from wavePos[wave] to wavePos[wave]+4 instead of
			// XPosLimit.
			posx=Random.Range(GetComponent<BattleControoler>().wavePos[waveCount],GetComponent<BattleControoler>().wavePos[waveCount]+4);
		}
		return new Vector3(posx,posy,posz);
	}

	/// <summary>
	/// objID is a party slot index for player units and an encounter slot index for enemies; boss
	/// spawns ignore it.
	/// </summary>
	public	void UnitObjGenerate(int objID, bool playerFlg, Vector3 pos,bool boosFlg){
		//ユニットが出現できるかどうかをチェックして処理
		bool _generateFlg=true;
		if(playerFlg){
			if(GlobalParam.CallUnitModeFlg){
				// Kept in generateCost and deducted further down in the same call.
				generateCost=GetCost(objID);
			
				if(GlobalParam.nowCost <generateCost){
					_generateFlg=false;
				}
				if(_generateFlg){
					// Reaching the cap does not cancel the spawn here. It shows the over-capacity
					// label instead of raising the chain, and GetCost has already priced the
					// deploy with the 1.2 factor.
					if(GlobalParam.nowUnitNum >=GlobalParam.maxUnitNum){
						ShowCapastyOverLavel();
					}else{
						// Each affordable call-mode deploy below the cap raises the chain, which
						// lowers later costs.
						ChainCount++;
						if(ChainCount>0){
							chainLabel.gameObject.SetActive(true);
							chainLabel.color=chainTextColor[0];
							if(GlobalParam.langage==0){
								chainLabel.text=ChainCount+"チェイン";
							}else{
								chainLabel.text=ChainCount+"chain";
							}
							// The alpha tween is stopped and rewound so the chain text stays fully
							// visible while the scale tween plays.
							chainLabel.GetComponent<TweenAlpha>().enabled=false;
							chainLabel.GetComponent<TweenAlpha>().ResetToBeginning();
							chainLabel.GetComponent<TweenScale>().PlayForward();
						}
					}
					battlecontrooler.soundControoler.SoundPlay(3);
				}
				}
			
		}else{
			// Enemies are limited by the running sum of their column 16 values.
			if(GlobalParam.nowEnemyTotalCost>=GlobalParam.maxEnemyTotalCost){
				_generateFlg=false;
			}
		}
		
		if(_generateFlg){
			GameObject target=null;
			GameObject _HPbar=null;
			if(playerFlg){
				//プレイヤーサイドの出現
				if(boosFlg){
					//ボス処理・・・現在PlayerPrefsのIDを利用
					GameObject _targetObj=Resources.Load("ch"+ UnitData.UnitDatas[PlayerPrefs.GetInt("PlayerUnitID"),0].ToString("D3"))as GameObject;
					// The player boss uses the unit ID saved under PlayerPrefs "PlayerUnitID" and
					// changes no deploy counters.
					target=Instantiate (_targetObj,pos, _targetObj.transform.rotation);
					target.GetComponent<CharacterControoler>().unitID=PlayerPrefs.GetInt("PlayerUnitID");
					target.GetComponent<CharacterControoler>().unitType=1;
				}else{
					
					target=Instantiate (playerObj [objID],pos,playerObj [objID].transform.rotation);
					// Spends one of this slot's remaining deploys and adds one to the live unit
					// count.
					GlobalParam.addUnitNum[objID]--;

					//出撃数ボタンのキャラクター管理用数値ACTIONのSTOCKのようなもの
					GlobalParam.nowUnitNum++;
					if(GlobalParam.CallUnitModeFlg){
						//出撃コストの計算と反映
						int _chainNum=ChainCount;
						if(_chainNum>10){
							_chainNum=10;
						}
						
						GlobalParam.nowCost-=generateCost;
					}
					// Refreshed after the cost deduction so button colours and numbers reflect the
					// new nowCost and chain.
					CheckUnitButton();
					// The per-slot instance count stops at 10.
					if(GlobalParam.instanceUnitNum[objID]<10){
						GlobalParam.instanceUnitNum[objID]++;
					}
				
					target.GetComponent<CharacterControoler>().unitID=startMemberID[objID];
				}
				_HPbar=Instantiate (HPbar[0]);
			}else{
				//エネミーサイド出現　ここでのIDはリスト内ID
				if(boosFlg){
					//ボス処理
					GameObject _targetObj=Resources.Load("ch"+ UnitData.UnitDatas[MissionData.MissionDatas[GlobalParam.MissionID,6],0].ToString("D3"))as GameObject;
					// The enemy boss comes from MissionDatas column 6 and adds neither total cost
					// nor generateCount; nowEnemyNum still rises below.
					target=Instantiate (_targetObj,pos,_targetObj.transform.rotation);
					target.GetComponent<CharacterControoler>().unitID=MissionData.MissionDatas[GlobalParam.MissionID,6];
					target.GetComponent<CharacterControoler>().unitType=1;
				}else{
					
					target=Instantiate (enemyObj [objID],pos,enemyObj [objID].transform.rotation);
					target.GetComponent<CharacterControoler>().unitID=MissionData.EnemyEncountData[GlobalParam.MissionID,objID*3];
					generateCount++;
					// Added here and checked against maxEnemyTotalCost at the top of the next
					// call.
					GlobalParam.nowEnemyTotalCost+= UnitData.UnitDatas[MissionData.EnemyEncountData[GlobalParam.MissionID,objID*3],16];
				}
			
				_HPbar=Instantiate (HPbar[1]);
				GlobalParam.nowEnemyNum++;
			}
			// The boss slider is index 0 for the player side and 1 for the enemy side.
			if(boosFlg){
				//BossHP用Slider
				if(playerFlg){
					target.GetComponent<CharacterControoler>().bossHPBar=BossHPBar[0];
				}else{
					target.GetComponent<CharacterControoler>().bossHPBar=BossHPBar[1];
				}
				_HPbar.transform.parent=HPpanel.transform;
				_HPbar.transform.localScale=new Vector3(1,1,1);
				_HPbar.GetComponent<UnitHUD>().target=target.transform;
			}else{
				_HPbar.transform.parent=HPpanel.transform;
				_HPbar.transform.localScale=new Vector3(1,1,1);
				_HPbar.GetComponent<UnitHUD>().target=target.transform;
			}
			target.GetComponent<CharacterControoler>().HPBar=_HPbar;
			target.GetComponent<CharacterControoler>().bossFlg=boosFlg;
			target.GetComponent<CharacterControoler>().panel=panel;
			target.GetComponent<CharacterControoler>().HPpanel=HPpanel;
			target.GetComponent<CharacterControoler>().playerFlg=playerFlg;
			target.GetComponent<CharacterControoler>().numberText=numberText;
			target.GetComponent<CharacterControoler>().SpornEff=SpornEff;
			target.GetComponent<CharacterControoler>().skillText=skillText;
			target.GetComponent<CharacterControoler>().hitEff=hitEff;
			target.GetComponent<CharacterControoler>().buffEff=buffEff;
			target.GetComponent<CharacterControoler>().debuffEff=debuffEff;
			target.GetComponent<CharacterControoler>().healEff=healEff;
			target.GetComponent<CharacterControoler>().torejarBox=torejarBox;
			target.GetComponent<CharacterControoler>().goldEff=goldEff;
			target.GetComponent<CharacterControoler>().battleControoler=battlecontrooler;

			target.SendMessage("UnitDataInstance");
		}else{
			if(playerFlg){
				// A refused player spawn plays the cost label's scale tween.
				costLavel.GetComponent<TweenScale>().PlayForward();
			}
		}
	}
	//extra(上限オーバーラベル表示、アニメ)
	public void ShowCapastyOverLavel(){
		// Reuses the chain label with colour [1]; restarting the alpha tween makes the message
		// fade again on each call.
		chainLabel.gameObject.SetActive(true);
		chainLabel.color=chainTextColor[1];
		
		if(GlobalParam.langage==0){
			chainLabel.text="出撃数上限オーバー";
		}else{
			chainLabel.text="Over Maximum Deploy Count";
		}
		chainLabel.GetComponent<TweenAlpha>().ResetToBeginning();
		chainLabel.GetComponent<TweenAlpha>().PlayForward();
	}
	
	//ボタン＆ラベル操作
	void HideStanbyLabel(){
		// Hides the label at openCount and advances it, so the first call hides index 3.
		stanbyLabel[openCount].SetActive(false);
		openCount++;
	}
	//ボタン表示変更
	public	void CheckUnitButton(){
		// Only filled slots are refreshed.
		for (int i=0;i<startMemberID.Length;i++){
			if(startMemberID[i]!=-1){
				UnitButtanShow(i);
			}
		}
	}
	//ボタンアニメ更新
	public	void UnitButtanShow(int i){
		if(startMemberID[i]!=-1){
			int _chainNum=ChainCount;
			if(_chainNum>10){
				_chainNum=10;
			}
			//チェインを入れて消費コスト取得
			int _useCost=GetCost(i);
		
			unitButton[i].enabled=true;
			// Colour index is column 16 minus 1. When the cost is unaffordable, 5 is added, e.g.
			// column 16 of 3 gives 2, or 7.
			unitButton[i].defaultColor=UnitButtonColor[UnitData.UnitDatas[startMemberID[i],16]-1];
			unitSprite[i].color=buttonColor[0];
			unitUseNumLavel[i].color=costColor[1];		
			if(GlobalParam.CallUnitModeFlg){//コスト消費での出撃
				// Cost mode shows the cost number and hides the charge bar and standby label.
				unitChargeBar[i].gameObject.SetActive(false);
				stanbyLabel[i].gameObject.SetActive(false);
				unitUseNumLavel[i].gameObject.SetActive(true);
				unitUseNumLavel[i].GetComponent<TweenScale>().PlayForward();
				if(GlobalParam.nowCost<_useCost){
					//足りない表示
					unitButton[i].defaultColor=UnitButtonColor[UnitData.UnitDatas[startMemberID[i],16]+5-1];
					unitSprite[i].color=buttonColor[1];
					unitUseNumLavel[i].color=costColor[0];
				}
			}else{//基本
				// Outside cost mode, the charge bar shows, plus the standby label while deploying
				// is stopped.
				unitChargeBar[i].gameObject.SetActive(true);
				unitUseNumLavel[i].gameObject.SetActive(false);
				if(addUnitStopFlg[i]){
					stanbyLabel[i].gameObject.SetActive(true);
				}

			}	
			// The cost text is written in both modes, even when its label is hidden.
			unitUseNumLavel[i].text=_useCost.ToString();
		}else{//nullの場合
			unitUseNumLavel[i].gameObject.SetActive(false);
		}
	}

	int GetCost(int i){
		// At the cap the chain resets, so an at-cap price gets no chain discount.
		if(GlobalParam.nowUnitNum >= GlobalParam.maxUnitNum){
			ChainCount=0;
		}
		int _chainNum=ChainCount;
		// Example: base 110 with chain 3 gives 110 × 0.76 = 83.6, truncated to 83; at the cap, the
		// chain is 0 and 110 × 1.2 gives 132.
		if (_chainNum >6){
			_chainNum=6;
		}
		int _itemEffect=0;
		// Two item slots are read from "UnitItem{unitID}_{slot}", with -1 meaning empty. Items
		// whose column 8 is 4 add their column 9 as a percent.
		if(PlayerPrefs.GetInt("UnitItem"+startMemberID[i]+"_"+0)!=-1){
			if(ItemData.ItemDatas[PlayerPrefs.GetInt("UnitItem"+startMemberID[i]+"_"+0),8]==4){
				_itemEffect+=ItemData.ItemDatas[PlayerPrefs.GetInt("UnitItem"+startMemberID[i]+"_"+0),9];
			}
		}
		if(PlayerPrefs.GetInt("UnitItem"+startMemberID[i]+"_"+1)!=-1){
			if(ItemData.ItemDatas[PlayerPrefs.GetInt("UnitItem"+startMemberID[i]+"_"+1),8]==4){
				_itemEffect+=ItemData.ItemDatas[PlayerPrefs.GetInt("UnitItem"+startMemberID[i]+"_"+1),9];
			}
		}
		
		// Base is column 6 plus that percent, truncated, e.g. 100 with 10% gives 110.
		int _basePar=UnitData.UnitDatas[startMemberID[i],6]+(int)((UnitData.UnitDatas[startMemberID[i],6])*_itemEffect/100f);

		int _useCost=(int)((_basePar)*(1f-(_chainNum*discountPar)));
		if(GlobalParam.nowUnitNum>=GlobalParam.maxUnitNum){
			_useCost =(int)(_useCost*1.2f);
		}
		return _useCost;
	}
	
	/// <summary>
	/// Button callbacks, one per party slot 0–6, all forwarding to OnUnitButton.
	/// </summary>
	public	void ChangeUnitButton0(){
		OnUnitButton(0);
	}
	public	void ChangeUnitButton1(){
		OnUnitButton(1);
	}
	public	void ChangeUnitButton2(){
		OnUnitButton(2);
	}
	public	void ChangeUnitButton3(){
		OnUnitButton(3);
	}
	public	void ChangeUnitButton4(){
		OnUnitButton(4);
	}
	public	void ChangeUnitButton5(){
		OnUnitButton(5);
	}
	public	void ChangeUnitButton6(){
		OnUnitButton(6);
	}
	void OnUnitButton(int num){

		// Buttons do nothing while tyutorealFlg is set.
		if(!GlobalParam.tyutorealFlg){
			if(GlobalParam.CallUnitModeFlg){
				// The new choice slides forward and the previous one slides back.
				if(GlobalParam.choiceUnit!=num){
					unitButton[num].GetComponent<TweenPosition>().PlayForward();
					unitButton[GlobalParam.choiceUnit].GetComponent<TweenPosition>().PlayReverse();
					GlobalParam.choiceUnit=num;
				}
				//チュートリアルの進行
				if(PlayerPrefs.GetInt("TrainingTyutorealFlg")==8){
					// At tutorial step 8, only the fourth hand hint stays shown.
					tyutorealHand[0].SetActive(false);
					tyutorealHand[1].SetActive(false);
					tyutorealHand[2].SetActive(false);
					tyutorealHand[3].SetActive(true);
				}
			}else{
				// Outside cost mode, the button toggles the slot's stop flag; stopping shows the
				// stop text with stanbyColor 3–5.
				if(addUnitStopFlg[num]){
					addUnitStopFlg[num]=false;
					stanbyLabel[num].GetComponent<UILabel>().gameObject.SetActive(false);
				}else{
					addUnitStopFlg[num]=true;
					stanbyLabel[num].GetComponent<UILabel>().gameObject.SetActive(true);
					stanbyLabel[num].gameObject.transform.localScale=new Vector3(1,1,1);
					if(GlobalParam.langage==0){
						stanbyLabel[num].GetComponent<UILabel>().text= "出撃\n停止中";
					}else{
						stanbyLabel[num].GetComponent<UILabel>().text= "Stop\nDeploying";
					}
					stanbyLabel[num].GetComponent<UILabel>().gradientTop=stanbyColor[3];
					stanbyLabel[num].GetComponent<UILabel>().gradientBottom=stanbyColor[4];
					stanbyLabel[num].GetComponent<UILabel>().effectColor=stanbyColor[5];
				}
			}
		}
	}
	//指定ユニットの出現
	public void PlayerUnitGenerate(int unitIndex){
		// Spawns only below the unit cap, then shows the deploy text with stanbyColor 0–2.
		if(GlobalParam.nowUnitNum<GlobalParam.maxUnitNum){
			UnitObjGenerate (unitIndex, true, PlayerGeneratePos(),false); 
			stanbyLabel[unitIndex].SetActive(true);
			stanbyLabel[unitIndex].GetComponent<UILabel>().gradientTop=stanbyColor[0];
			stanbyLabel[unitIndex].GetComponent<UILabel>().gradientBottom=stanbyColor[1];
			stanbyLabel[unitIndex].GetComponent<UILabel>().effectColor=stanbyColor[2];
			if(GlobalParam.langage==0){
				stanbyLabel[unitIndex].GetComponent<UILabel>().text= "出撃!";
			}else{
				stanbyLabel[unitIndex].GetComponent<UILabel>().text= "Deploy!";
			}
			stanbyLabel[unitIndex].GetComponent<TweenScale>().PlayForward();
			// Hidden by name after twice the scale tween's duration, e.g. 0.5 s gives 1 s.
			Invoke("HideStanbyLabel"+unitIndex,stanbyLabel[unitIndex].GetComponent<TweenScale>().duration *2);
		}
	}

	void HideStanbyLabel0(){
		stanbyLabel[0].SetActive(false);
	}
	void HideStanbyLabel1(){
		stanbyLabel[1].SetActive(false);
	}
	void HideStanbyLabel2(){
		stanbyLabel[2].SetActive(false);
	}
	void HideStanbyLabel3(){
		stanbyLabel[3].SetActive(false);
	}
	void HideStanbyLabel4(){
		stanbyLabel[4].SetActive(false);
	}
	void HideStanbyLabel5(){
		stanbyLabel[5].SetActive(false);
	}

	Vector3 PlayerGeneratePos(){
		// x falls within one unit of battlePoint[0]; y and z use the usual limits.
		float posx=Random.Range(GetComponent<BattleControoler>().battlePoint[0]-1f, GetComponent<BattleControoler>().battlePoint[0]+1);
		float posy=Random.Range(YPosLimit[0],YPosLimit[1]);
		float posz=Random.Range(ZPosLimit[0],ZPosLimit[1]);
		
		return new Vector3(posx,posy,posz);
		
	}
	/// <summary>
	/// Loops for the life of the component. It spawns only during BATTLE while enemies number below
	/// maxUnitNum, and UnitObjGenerate still applies the total-cost cap.
	/// </summary>
	IEnumerator EnemyGenerate0(){		
		while(true){
			if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE&& GlobalParam.nowEnemyNum<GlobalParam.maxUnitNum){
				UnitObjGenerate (0, false, GeneratePos(),false);		
			}
			// Interval example: column 11 of 50 and MissionDatas column 5 of 80 give 50 × 0.1 × 80
			// / 100 = 4 s.
			yield return new WaitForSeconds(UnitData.UnitDatas[enemyEncountData[0,0],11]*0.1f * MissionData.MissionDatas[GlobalParam.MissionID,5]/100);//	SelectMissionから変化の計算
		}	
	}
	/// <summary>
	/// Same as EnemyGenerate0, for encounter slot 1.
	/// </summary>
	IEnumerator EnemyGenerate1(){
		while(true){
			if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE&& GlobalParam.nowEnemyNum<GlobalParam.maxUnitNum){
				UnitObjGenerate (1, false, GeneratePos(),false);	
			}
			yield return new WaitForSeconds(UnitData.UnitDatas[enemyEncountData[1,0],11]*0.1f * MissionData.MissionDatas[GlobalParam.MissionID,5]/100);//	SelectMissionから変化の計算
		}
	}
	/// <summary>
	/// Same loop for slot 2.
	/// </summary>
	IEnumerator EnemyGenerate2(){
		
		while(true){
			if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE&& GlobalParam.nowEnemyNum<GlobalParam.maxUnitNum){
				UnitObjGenerate (2, false, GeneratePos(),false);
			}
			yield return new WaitForSeconds(UnitData.UnitDatas[enemyEncountData[2,0],11]*0.1f * MissionData.MissionDatas[GlobalParam.MissionID,5]/100);//	SelectMissionから変化の計算
		}	
	}
	/// <summary>
	/// Same loop for slot 3.
	/// </summary>
	IEnumerator EnemyGenerate3(){		
		while(true){
			if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE&& GlobalParam.nowEnemyNum<GlobalParam.maxUnitNum){
				UnitObjGenerate (3, false, GeneratePos(),false);		
			}
			yield return new WaitForSeconds(UnitData.UnitDatas[enemyEncountData[3,0],11]*0.1f * MissionData.MissionDatas[GlobalParam.MissionID,5]/100);//	SelectMissionから変化の計算
		}	
	}
	/// <summary>
	/// Same loop for slot 4.
	/// </summary>
	IEnumerator EnemyGenerate4(){		
		while(true){
			if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE&& GlobalParam.nowEnemyNum<GlobalParam.maxUnitNum){
				UnitObjGenerate (4, false, GeneratePos(),false);		
			}
			yield return new WaitForSeconds(UnitData.UnitDatas[enemyEncountData[4,0],11]*0.1f * MissionData.MissionDatas[GlobalParam.MissionID,5]/100);//	SelectMissionから変化の計算
		}	
	}
	/// <summary>
	/// Same loop for slot 5, the last of the six.
	/// </summary>
	IEnumerator EnemyGenerate5(){		
		while(true){
			if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE&& GlobalParam.nowEnemyNum<GlobalParam.maxUnitNum){
				UnitObjGenerate (5, false, GeneratePos(),false);		
			}
			yield return new WaitForSeconds(UnitData.UnitDatas[enemyEncountData[5,0],11]*0.1f * MissionData.MissionDatas[GlobalParam.MissionID,5]/100);//	SelectMissionから変化の計算
		}	
	}
}
