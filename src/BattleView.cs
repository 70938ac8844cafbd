/*
 * Draws the battle HUD. Start loads the area's background and ground materials and fills in the
 * boss icon and name, the cost and the time limit. During BATTLE, Update counts the shown cost
 * toward the real value, counts down the limit and queues TIMEOVER, and it redraws the unit count
 * whenever that changes. BattleControoler calls GameTextShow when steps begin.
 */
using UnityEngine;

public class  BattleView : MonoBehaviour {
	private int tmpAttackMember;
	private int tmpCost;
	public UILabel costLavel,gameTimeLavel;
	/// <summary>
	/// The default of 180 is replaced in Start by mission column 11.
	/// </summary>
	float gameTime=180;
	public float nowtime;
	public MeshRenderer[] BGRendarer;
	public MeshRenderer[] GrandRendarer;
	public UISprite charaIcon;
	public UILabel charaName;
	public UILabel nowUnitLabel;
	public Color[] unitNumColor;
	int tmpUnitNum;
	public GameObject GameText;

	public Color[] textColor;

	public float[] gametextDurationTime;
	public GameObject getItemShowPlate;
	public SoundController soundControoler;

	// Use this for initialization
	void Start () {
		// The background and ground materials share a suffix taken from area column 5.
		Material bgMaterial=Resources.Load("Material/BG_"+MissionData.AreaDatas[GlobalParam.areaID,5])as Material;
		Material grandMaterial=Resources.Load("Material/Grand_"+MissionData.AreaDatas[GlobalParam.areaID,5])as Material;
		for(int i=0;i<BGRendarer.Length;i++){
			BGRendarer[i].material=bgMaterial;
		}
		for(int i=0;i<GrandRendarer.Length;i++){
			GrandRendarer[i].material=grandMaterial;
		}

		charaIcon.spriteName="Unit_"+UnitData.UnitDatas[MissionData.MissionDatas[GlobalParam.MissionID,6],0];
		if(GlobalParam.langage==0){
			charaName.text=UnitData.UnitNameJp[MissionData.MissionDatas[GlobalParam.MissionID,6]];
		}else{
			charaName.text=UnitData.UnitNameEn[MissionData.MissionDatas[GlobalParam.MissionID,6]];
		}
		costLavel.text=GlobalParam.nowCost.ToString();
		// tmpCost is the shown cost, which trails GlobalParam.nowCost until GetGoldCounter catches
		// up.
		tmpCost=GlobalParam.nowCost;
		gameTime=MissionData.MissionDatas[GlobalParam.MissionID,11];
		nowUnitLabel.text="0/"+GlobalParam.maxUnitNum;
	}
	
	// Update is called once per frame
	void Update () {
		if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE){
			if(GlobalParam.nowCost!=tmpCost)GetGoldCounter();
			nowtime+=Time.deltaTime;
			// Remaining seconds are truncated, so the timer shows 0 and TIMEOVER is queued with up
			// to a second still left; for example, 180 minus 179.5 gives 0.
			gameTimeLavel.text=((int)(gameTime-nowtime)).ToString("D2");
			if((int)(gameTime-nowtime)<=0){
				gameTimeLavel.text="0";
				GlobalParam.nextStep=GlobalParam.STEP.TIMEOVER;
			}
		}
		// The label is redrawn only on change, in colour 0 below the cap and colour 1 at or above
		// it.
		if(tmpUnitNum!=GlobalParam.nowUnitNum){
			nowUnitLabel.text=GlobalParam.nowUnitNum+"/"+GlobalParam.maxUnitNum;
			tmpUnitNum=GlobalParam.nowUnitNum;
			if(GlobalParam.nowUnitNum<GlobalParam.maxUnitNum){
				nowUnitLabel.color=unitNumColor[0];
			}else{
				nowUnitLabel.color=unitNumColor[1];
			}
		}
	}


	//ゲーム内に表示されるテキストを管理
	public void GameTextShow(int gameTextNum){
		// Case 0 shows READY? and switches to GO! after 2 seconds; cases 1 and 2 show FINISH,
		// scaling down from 3 to 1; case 3 shows Time Over, and those three hide after 3 seconds.
		GameText.GetComponent<TweenScale>().ResetToBeginning();
		switch(gameTextNum){
		case 0:
			GameText.SetActive(true);
			GameText.GetComponent<TweenScale>().duration=gametextDurationTime[0];
			GameText.GetComponent<TweenScale>().PlayForward();
			GameText.GetComponent<TweenScale>().ResetToBeginning();
			GameText.GetComponent<TweenScale>().PlayForward();
			GameText.GetComponent<UILabel>().gradientTop=textColor[0];
			GameText.GetComponent<UILabel>().gradientBottom=textColor[1];
			GameText.GetComponentInChildren<UILabel>().text="READY?";
			Invoke("ChangeText",2);
			break;
		case 1:
			GameText.SetActive(true);
			GameText.GetComponent<TweenScale>().duration=gametextDurationTime[1];
			GameText.GetComponent<TweenScale>().from=new Vector3(3,3,3);
			GameText.GetComponent<TweenScale>().to=new Vector3(1,1,1);
			GameText.GetComponent<TweenScale>().PlayForward();
			GameText.GetComponent<TweenScale>().ResetToBeginning();
			GameText.GetComponent<TweenScale>().PlayForward();
			GameText.GetComponent<UILabel>().gradientTop=textColor[0];
			GameText.GetComponent<UILabel>().gradientBottom=textColor[1];
			GameText.GetComponentInChildren<UILabel>().text="FINISH";
			Invoke("HideText",3);
			break;
		case 2:
			GameText.SetActive(true);
			GameText.GetComponent<TweenScale>().duration=gametextDurationTime[1];
			GameText.GetComponent<TweenScale>().from=new Vector3(3,3,3);
			GameText.GetComponent<TweenScale>().to=new Vector3(1,1,1);
			GameText.GetComponent<TweenScale>().PlayForward();
			GameText.GetComponent<TweenScale>().ResetToBeginning();
			GameText.GetComponent<TweenScale>().PlayForward();
			GameText.GetComponent<UILabel>().gradientTop=textColor[0];
			GameText.GetComponent<UILabel>().gradientBottom=textColor[1];
			GameText.GetComponentInChildren<UILabel>().text="FINISH";
			Invoke("HideText",3);
			break;
		case 3:
			GameText.SetActive(true);
			GameText.GetComponent<TweenScale>().duration=gametextDurationTime[0];
			GameText.GetComponent<TweenScale>().PlayForward();
			GameText.GetComponent<TweenScale>().ResetToBeginning();
			GameText.GetComponent<TweenScale>().PlayForward();
			GameText.GetComponent<UILabel>().gradientTop=textColor[0];
			GameText.GetComponent<UILabel>().gradientBottom=textColor[1];
			GameText.GetComponentInChildren<UILabel>().text="Time Over";
			Invoke("HideText",3);
			break;

		}
	}
	private void ChangeText(){
		GameText.SetActive(true);
		GameText.GetComponent<TweenScale>().duration=gametextDurationTime[1];
		GameText.GetComponent<TweenScale>().PlayForward();
		GameText.GetComponent<TweenScale>().ResetToBeginning();
		GameText.GetComponent<TweenScale>().PlayForward();
		GameText.GetComponent<UILabel>().gradientTop=textColor[0];
		GameText.GetComponent<UILabel>().gradientBottom=textColor[1];
		GameText.GetComponentInChildren<UILabel>().text="GO!";
		// GO! hides 1.25 seconds after it appears.
		Invoke("HideText",1.25f);
	}
	private void HideText(){
		GameText.SetActive(false);
	}

	//ゴールド取得の際に行う表示演出
	private void GetGoldCounter(){
		// Each frame the shown value moves toward nowCost by a step sized to the gap; a gap of 237
		// goes 187, 137, 87, then falls by 5 to 7 and by 1 to 0, so it always ends exact.
		int tmpCount=GlobalParam.nowCost-tmpCost;
		if(tmpCount>0){
			if(tmpCount<10){
				tmpCost+=1;
			}else if(tmpCount<100){
				tmpCost+=5;
			}else if(tmpCount<1000){
				tmpCost+=50;
			}else if(tmpCount<10000){
				tmpCost+=500;
			}else{
				tmpCost+=5000;
			}
		}else if(tmpCount<0){
				if(tmpCount>-10){
					tmpCost-=1;
				}else if(tmpCount>-100){
					tmpCost-=5;
				}else if(tmpCount>-1000){
					tmpCost-=50;
				}else if(tmpCount>-10000){
					tmpCost-=500;
				}else{
					tmpCost-=5000;
			}
		}
			costLavel.text=tmpCost.ToString();
	}
	

	//商品取得時の演出
	public void ShowGetItem(int itemID){
		// Shows the item plate for itemID and plays sound 19.
		getItemShowPlate.SetActive(true);
		getItemShowPlate.GetComponent<GetItemPlate>().GetItemShow(itemID);
		soundControoler.SoundPlay(19);
	}
}
