/*
 * Runs the hire flow for a visiting unit. ShowVisitUnit stores the unit id and spawns an enlarged
 * display model. ShowUnitDeteal opens the shared detail window in mode 4, and GoldPayDo charges
 * the NeedGold price, records the new unit in PlayerPrefs and plays the "GET!/joined!" banner. The
 * banner's timed callback prints the hire message and shows a close button. CloseSrchWindow
 * removes the model, restores the home screen and clears mapWindowFlg after a short delay. The
 * other methods read the id that ShowVisitUnit sets, so that call comes first.
 */
using UnityEngine;

public class SrchControoler : MonoBehaviour {

	public JugeButtonController jugeButtonController;
	public GameObject unitIconPanel;
	public UnitDetealWindow unitDetealWindow;

	GameObject obj;
	public GameObject tapObj;
	public SoundController soundControoler;

	bool effectFlg;
	public GameObject effect;
	public UILabel messegeText;
	public GameObject srchUnitObj;
	public GameObject instanceEff;
	public GameObject unitDetealButton;
	public GameObject characterMessegeObj;
	public GameObject charaCamera;

	GameObject instanceObj;

	int id;

	public GameObject unitDetealWindowPos;
	public GameObject menuButton;
	public GameObject backSeet;


	//エフェクト処理-----------------------
	void ShowEffect(int num)
	{
		effect.SetActive(true);

		// Case 0 replays the banner with whatever text it already has. Case 1 writes the unit name
		// and schedules EndEffectSrchEnd for one second after the tween's duration, so the hire
		// message follows the animation.
		switch(num){
		case 0:
			break;
		case 1:
			if (GlobalParam.langage == 0) {
				effect.GetComponentInChildren<UILabel> ().text = UnitData.UnitNameJp [id] + "\nGET!";
			} else {
				effect.GetComponentInChildren<UILabel> ().text = UnitData.UnitNameEn [id] + "\njoined!";
			}

			Invoke ("EndEffectSrchEnd",effect.GetComponentInChildren<TweenPosition>().duration + 1f);
			soundControoler.SoundPlay(10);
			break;
		}
		effectFlg = true;
		effect.SetActive(true);

		effect.GetComponentInChildren<TweenPosition>().ResetToBeginning();
		effect.GetComponentInChildren<TweenPosition>().PlayForward();
	}
	//---------------------------------------

	public void GoldPayDo(){

		// Both NeedGold calls run before nowUnitNum is incremented below, so the check and the
		// charge use the same price; incrementing first would raise the amount deducted.
		if (GlobalParam.haveGold >= NeedGold()) {
			GlobalParam.haveGold -= NeedGold();
			PlayerPrefs.SetInt ("HaveGold", GlobalParam.haveGold);

			PlayerPrefs.SetInt ("unitLevel" + id, 1);
			PlayerPrefs.SetInt ("UnitItem" + id + "_0", UnitData.UnitDatas [id, 13]);
			PlayerPrefs.SetInt ("UnitItem" + id + "_1", UnitData.UnitDatas [id, 14]);
			PlayerPrefs.SetInt ("nowUnitNum", PlayerPrefs.GetInt ("nowUnitNum") + 1);

			SrchEnd ();

			unitDetealButton.SetActive (false);
			if (unitDetealWindow.instanceObj != null) {
				Destroy (unitDetealWindow.instanceObj);
			}

			unitDetealWindow.gameObject.SetActive (false);
			instanceObj.SetActive (true);

			Destroy (tapObj.GetComponent<CharacterControoler> ().HPBar);
		} else {
			jugeButtonController.InstanceCloseButton(2);

		}

	}


	void SrchEnd(){
		ShowEffect (1);
	}

	void EndEffectSrchEnd(){
		effect.SetActive(false);
		ShowText(3);

		jugeButtonController.InstanceCloseButton(0);
	}
	//訪問ユニットを表示
	public void ShowVisitUnit(int unitID){
		id = unitID;
		// The prefab name is "ch" plus data column 0 padded to three digits, for example 7 gives
		// "ch007".
		obj = Resources.Load ("ch" + UnitData.UnitDatas[id,0].ToString ("D3")) as GameObject; 
		instanceObj = Instantiate (obj, srchUnitObj.transform.position, srchUnitObj.transform.rotation);
		instanceObj.GetComponent<CharacterControoler>().enabled = false;
		instanceObj.transform.localScale *= 3.0f;
		instanceObj.GetComponentInChildren<SkinnedMeshRenderer> ().gameObject.layer = LayerMask.NameToLayer ("Player");

		charaCamera.SetActive (true);
		unitDetealButton.SetActive (true);
		GlobalParam.mapWindowFlg = true;
		menuButton.SetActive (false);

		// Mode 4 makes UnitDetealWindow.CloseUnitWindow call back into CloseSrchUnitWindow.
		unitDetealWindow.ShowType = 4;
	}

	void ShowText(int num){
		messegeText.GetComponent<TypewriterEffect>().Finish();
		switch (num) {
		case 3:
			if (GlobalParam.langage == 0) {
				messegeText.text = UnitData.UnitNameJp [id] + "を雇いました！";
			} else {
				messegeText.text = "Hired the " + UnitData.UnitNameEn [id] + "！";
			}

			break;
		}
		messegeText.GetComponent<TypewriterEffect>().ResetToBeginning();
	}

	public int NeedGold(){
		int need = 0;
		// The price grows with the current unit count n and the unit's grade column g as n*40 +
		// g*10*n + 50, so n = 2 and g = 3 give 80 + 60 + 50 = 190 gold.
		need = PlayerPrefs.GetInt ("nowUnitNum") * 40
		+ UnitData.UnitDatas [id, 16] * 10 * PlayerPrefs.GetInt ("nowUnitNum")
		+ 50;
		return need;
	}

	public void ShowUnitDeteal(){
		unitDetealWindow.gameObject.SetActive (true);
		unitDetealWindow.transform.position = new Vector3 (unitDetealWindowPos.transform.position.x, unitDetealWindow.transform.position.y, unitDetealWindow.transform.position.z);
		// The visitor model is hidden while the detail window spawns its own copy;
		// CloseSrchUnitWindow shows it again.
		instanceObj.SetActive(false);
		unitDetealWindow.InstanceDetealPlate (id, 4);
		soundControoler.SoundPlay(20);
	}

	public void CloseSrchUnitWindow(){
		charaCamera.SetActive(true);
		if(instanceObj!=null){
			instanceObj.SetActive(true);	
		}
	}

	public void CloseSrchWindow(){

		if(instanceObj!=null){
			Destroy(instanceObj);
		}
		unitIconPanel.SetActive(true);
		unitDetealWindow.CloseUnitWindow ();
		unitDetealButton.SetActive (false);
		menuButton.SetActive (true);
		backSeet.SetActive (false);
		jugeButtonController.gameObject.SetActive(false);
		charaCamera.SetActive (false);
		this.GetComponent<HomeController>().charaPrefab [0].SetActive (true);
		// Cancelling first stops repeated closes from queuing several FlgOff calls, so
		// mapWindowFlg stays set for 0.15 s after the last close.
		CancelInvoke("FlgOff");
		Invoke ("FlgOff",0.15f);
	}

	void FlgOff(){
		GlobalParam.mapWindowFlg = false;
	}


}
