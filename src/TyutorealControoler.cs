using UnityEngine;

/// <summary>
/// The Battle scene's tutorial panel. BattleControoler.StartTyutoreal activates it and sends StartTyutoreal;
/// it shows tutorial GlobalParam.tyutorealID's lines of TyutorealData one a tap (NextText) and holds
/// GlobalParam.tyutorealFlg while it is open.
/// </summary>
public class TyutorealControoler : MonoBehaviour {
	public UILabel textLabel;
	public GameObject tyutorealCamera;
	public UnitGenerate unitGenerate;
	private int textIndex;
	private int endIndex;

	// Tutorial id's lines run from its start row in eventCntorrolData column 0 to the row before the next
	// tutorial's start, the last one to the end of the text.
	public void StartTyutoreal(){
		int id=GlobalParam.tyutorealID;
		textIndex=TyutorealData.eventCntorrolData[id,0];
		if(id+1<TyutorealData.eventCntorrolData.GetLength(0)){
			endIndex=TyutorealData.eventCntorrolData[id+1,0];
		}else{
			endIndex=TyutorealData.eventTextJp.GetLength(0);
		}
		GlobalParam.tyutorealFlg=true;
		ShowText();
	}

	public void NextText(){
		textIndex++;
		if(textIndex<endIndex){
			ShowText();
		}else{
			EndTyutoreal();
		}
	}

	void ShowText(){
		if(GlobalParam.langage==0){
			textLabel.text=TyutorealData.eventTextJp[textIndex,0];
		}else{
			textLabel.text=TyutorealData.eventTextEn[textIndex,0];
		}
	}

	// The battle and result code move TrainingTyutorealFlg to the steps that start a tutorial; the end of one
	// moves it on by one when it still names that tutorial. The fortress tutorial (2) has a key of its own
	// and stopped time, which runs again unless reinforcement mode holds it.
	void EndTyutoreal(){
		int id=GlobalParam.tyutorealID;
		if(id==2){
			PlayerPrefs.SetInt("TrainingTyutorealFlg_Cassle",1);
			if(!GlobalParam.CallUnitModeFlg){
				Time.timeScale=1;
			}
		}else if(PlayerPrefs.GetInt("TrainingTyutorealFlg")==id){
			PlayerPrefs.SetInt("TrainingTyutorealFlg",id+1);
		}
		if(id==7){
			for(int i=0;i<3;i++){
				unitGenerate.tyutorealHand[i].SetActive(true);
			}
		}
		GlobalParam.tyutorealFlg=false;
		GlobalParam.WindowOpenFlg=false;
		tyutorealCamera.SetActive(false);
		gameObject.SetActive(false);
	}
}
