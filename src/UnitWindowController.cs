/*
 * Runs the window for choosing the deployed party. It has a member grid (list 0) and a second grid
 * that shows either reserve units (type 1) or a training soldier list (type 2). The party lives in
 * setMemberID, with IDs packed first and -1 after. Every change is saved through
 * GetState.SetAdventureMenber and redrawn by ShowUnitWindow. Plates are built from the shared
 * GetState.unitDataList, so that list must be loaded and sorted first. The type field records
 * which list is being handled and selects entries in tubNum and tubType.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitWindowController : MonoBehaviour {
	public GameObject menberListWindow;
	public GameObject unitListWindow;
	public Color[] tabColor;
	public GameObject[] Grid;
	public UILabel[] sortText;
	public TraningControoler traningControoler;
	/// <summary>
	/// Sort mode per list index, cycled 0 to 5. Only index 1 is advanced by the handlers here.
	/// </summary>
	private int[] sortNum = new int[2];
	private Vector3[] defaltVec = new Vector3[2];
	public Color[] buttonColor;
	public SoundController soundControoler;
	private bool instanceFlg = false;
	private bool tabActiveFlg;
	public int SetMembar;
	private int[] setMemberID;
	public bool JoinFlg;
	public UILabel titleText;
	public int changeUnitType;
	public GameObject dismistButton, HomeButtons;
	public GameObject jugeButton;

	/// <summary>
	/// Plates placed so far in each grid; each new plate is stepped down by margin from the last.
	/// </summary>
	private int[] instanceCount = new int[2];
	public int choseUnitIndex = -1;
	public int choseUnitID = -1;

	// Use this for initialization
	void Start () {
		defaltVec [0] = Grid [0].transform.position;
		defaltVec [1] = Grid [1].transform.position;
		tubNum [0] = -1;
		tubNum [1] = -1;
		tubNum [2] = -1;
	}

	private void DataInstance(){
		SetMembar = 0;
		// setMemberID ends up referring to this returned array, so the packing rewrites it in
		// place. Reading startMenber[i] stays correct because writes only reach slot SetMembar,
		// which is never past i. Example: [5, -1, 8] becomes [5, 8, -1] with SetMembar 2.
		int[] startMenber = GetState.GetStartMember (GlobalParam.playerPartyNum);
		setMemberID = new int[startMenber.Length];
		setMemberID = startMenber;
		for (int i = 0; i < setMemberID.Length; i++) {
			if (setMemberID[i] != -1){
				setMemberID[SetMembar] = startMenber[i];
				SetMembar ++;
			}
		}
		// The slots after the packed members are emptied, so no ID is left twice.
		for (int i = SetMembar; i < setMemberID.Length; i++) {
			setMemberID[i] = -1;
		}

		// JoinFlg is true whenever a slot is free; reserve plates and their buttons then switch to
		// join mode.
		int emptyNum = setMemberID.Length - SetMembar;
		if (emptyNum == 0) {
			JoinFlg = false;
		} else {
			JoinFlg = true;
		}

		// langage 0 selects the Japanese texts here and in every other label of this class.
		if(GlobalParam.langage == 0){
			if(!JoinFlg){
				titleText.text = "出撃メンバー(空き無し)";
			}else{
				titleText.text = "出撃メンバー(あと" + emptyNum + "人)";
			}
		}else{
			if(!JoinFlg){
				titleText.text = "Deploying Units (full)";
			}else{
				titleText.text = "Deploying Units  (" + emptyNum + " left)";
			}
		}
	}

	//出撃メンバー変更ウィンドウを開く
	public GameObject detealWindow;
	public GameObject[] startPlate;
	public UILabel windowTitle;
	public float margin;

	private int type;
	private int instancePlateCount;
	public void ShowUnitWindow(int showType){
		// -1 keeps the previous changeUnitType, which CloseWindow checks.
		if (showType != -1) {
			changeUnitType = showType;
		}
		menberListWindow.SetActive (true);
		unitListWindow.SetActive (true);
		DataInstance ();
		generateUnitPlate (0, true);
		generateUnitPlate (1, true);
		// With type 4, UnitSoart only re-sorts the reserve data by list 1's current mode and sets
		// type back to 1, without building plates again.
		type = 4;
		UnitSoart (1, false);
		// A missing key reads as 0, so the dismiss button stays hidden until the stored value
		// reaches 7.
		if (PlayerPrefs.GetInt ("TrainingTyutorealFlg") < 7) {
						dismistButton.SetActive (false);
				}
	}

	public GameObject generatePlate;
	//ソート
	private void UnitSoart(int index, bool countUpFlg){
		// Example: mode 5 counted up becomes 6 and wraps to 0.
		if (countUpFlg) {
			sortNum[index]++;
			if(sortNum[index] > 5){
				sortNum[index] = 0;	
			}
		}

		// Type 3 comes from OpenTraningUnitWindow. It is turned into type 2, and the training list
		// is loaded with that type's filter before sorting.
		if (type == 3) {
			type = 2;
			GetState.GetUnitData(tubNum[type], type);
		}

		switch (sortNum [index]) {
		case 0:
			if (GlobalParam.langage == 0) {
				sortText [index].text = "LV:高い";
			} else {
				sortText [index].text = "Level:High";
			}
			if(GetState.unitDataList.Count > 0){
				GetState.unitDataList.Sort (UnitDataList.CompareLVDesc);
			}
			break;
		case 1:
			if (GlobalParam.langage == 0) {
				sortText [index].text = "HP:高い";
			} else {
				sortText [index].text = "HP:High";
			}
			if(GetState.unitDataList.Count > 0){
				GetState.unitDataList.Sort (UnitDataList.CompareHPDesc);
			}
			break;
		case 2:
			if (GlobalParam.langage == 0) {
				sortText [index].text = "攻撃力:高い";
			} else {
				sortText [index].text = "ATK:High";
			}
			if(GetState.unitDataList.Count > 0){
				GetState.unitDataList.Sort (UnitDataList.CompareATKDesc);
			}
			break;
		case 3:
			if (GlobalParam.langage == 0) {
				sortText [index].text = "防御力:高い";
			} else {
				sortText [index].text = "DEF:High";
			}
			if(GetState.unitDataList.Count > 0){
				GetState.unitDataList.Sort (UnitDataList.CompareDEFDesc);
			}
			break;
		case 4:
			if (GlobalParam.langage == 0) {
				sortText [index].text = "出撃時間:早い";
			} else {
				sortText [index].text = "Deployment Time:Fast";
			}
			if(GetState.unitDataList.Count > 0){
				GetState.unitDataList.Sort (UnitDataList.CompareUnitChageTimeAsc);
			}
			break;
		case 5:
			if (GlobalParam.langage == 0) {
				sortText [index].text = "グレード:高い";
			} else {
				sortText [index].text = "Grade:High";
			}
			if(GetState.unitDataList.Count > 0){
				GetState.unitDataList.Sort (UnitDataList.CompareCOSTDesc);
			}
			break;
		}
		// Type 2 rebuilds the training grid from the sorted list without reloading; other types
		// rebuild the grid of the given index.
		if (type == 2) {
						generateUnitPlate (2, false);
				} else 
		if (type == 4) {
						type = 1;
				} else {
						generateUnitPlate (index, false);
				}
	}

	public void CallUnitSort0(){
		if (!GlobalParam.WindowOpenFlg) {
		}
	}

	public void CallUnitSort1(){
		if(!GlobalParam.WindowOpenFlg){
			UnitSoart(1, true);
			soundControoler.SoundPlay(20);
		}
	}

	private void DellListPlate(int index){
		// Types 2 and 3 share grid 1 with the reserve list.
		if (index > 1) {
						index = 1;
				}

		UnitPlate[] unitList = Grid [index].GetComponentsInChildren<UnitPlate> ();
		foreach(UnitPlate plate in unitList){

			if(plate.gameObject.name != "StartPlate"){
				Destroy(plate.gameObject);
			}
		}
	}

	public void CloseWindow(){
		if(!GlobalParam.WindowOpenFlg){
			if(changeUnitType == 1){
				HomeButtons.SetActive(true);
			}
			menberListWindow.SetActive (false);
			unitListWindow.SetActive (false);
		}
	}

	public void generateUnitPlate(int _type, bool detaGetFlg){
		type = _type;
		instancePlateCount = 0;
		if (type == 0) {
			DellListPlate (0);
			instanceCount [0] = 0;
		} else {
			DellListPlate (1);
			instanceCount [1] = 0;
			if (GlobalParam.langage == 0) {
				if (type == 1) {
						windowTitle.text = "控えメンバー";
				} else {
						windowTitle.text = "兵士リスト";
				}
			} else {
				if(type == 1){
					windowTitle.text = "Reserve Units";
				}else{
					windowTitle.text = "Soldier List";
				}
			}
		}

		if (detaGetFlg) {
			// tubNum[type] is the filter the current tab set for this type. Only non-member lists
			// are re-sorted by level after loading.
			GetState.GetUnitData(tubNum[type], type);
			if(type != 0){
				GetState.unitDataList.Sort (UnitDataList.CompareLVDesc);
			}
		}

		for (int i = 0; i < GetState.unitDataList.Count; i++) {
			if (type == 0) {
				InstansePlate (i, 0);
			} else {
				InstansePlate (i, 1);
			}

			// The check runs after each plate, so at most seven are made. With ten units the loop
			// stops after the seventh.
			if(instancePlateCount > 6){
				break;
			}
		}

		Grid [1].GetComponent<UIGrid> ().enabled = true;
	}

	public UIButton[] tab;
	public UILabel[] tabLavel;
	private void TabViwe(){
		for(int i = 0; i < tab.Length; i++){
			// The tab stored in tubType for the current type gets tabColor 0 and 1; all others get
			// 2 and 3.
			if(i == tubType[type]){
				tab[i].defaultColor = tabColor[0];
				tabLavel[i].color = tabColor[1];
			}else{
				tab[i].defaultColor = tabColor[2];
				tabLavel[i].color = tabColor[3];
			}
		}
	}

	public JugeButtonController jugeControoler;
	public GameObject unitDetealLightPosObj;
	public MenberCheckWindowControoler menberCheckWindowControoler;
	private void InstansePlate(int listIndex, int index){
		GameObject plateObj = Instantiate (generatePlate);
		plateObj.transform.parent = Grid [index].transform;
		plateObj.transform.localScale = new Vector3(1, 1, 1);

		plateObj.GetComponent<UnitPlate> ().pos = unitDetealLightPosObj;

		// Example: with margin 0.5, the third plate in a grid (instanceCount 2) sits 1.0 below
		// startPlate.
		Vector3 posVec = new Vector3(startPlate[index].transform.position.x, (startPlate[index].transform.position.y) - (instanceCount[index] * margin),startPlate[index].transform.position.z);
		plateObj.transform.position = posVec;

		int _index = index;

		// Plate mode: 2 for reserve plates while a slot is free, 3 for training plates; otherwise
		// it is the grid index.
		if (JoinFlg && _index == 1 && type == 1) {
			_index = 2;
		} else if(type == 2){
			_index = 3;
			plateObj.GetComponent<UnitPlate>().traningControoler = traningControoler;
		}  	
		plateObj.GetComponent<UnitPlate> ().InstancePlate (listIndex, listIndex, _index);
		plateObj.GetComponent<UnitPlate> ().detealWindow = detealWindow.GetComponent<UnitDetealWindow> ();
		plateObj.GetComponent<UnitPlate> ().unitWindowControoler = this;
		plateObj.GetComponent<UnitPlate> ().posIndex = instancePlateCount;
		plateObj.GetComponent<UnitPlate> ().startPlate = startPlate[index];
		plateObj.GetComponent<UnitPlate> ().jugeButtonControoler = jugeControoler;
		if (index != 0){
			plateObj.GetComponent<UnitPlate> ().StartUpDateCoroutine();
		}
		instancePlateCount ++;
		instanceCount [index] ++;
	}

	private int[] tempMember;
	private int changeUnitID;
	public GameObject arratWindow;
	public void OpenChangeUnitCheckWindow(int changeIndex, int unitID){
		// tempMember is a copy, so setMemberID changes only when DoChangeUnitButton applies it.
		tempMember = new int[setMemberID.Length];
		for(int i = 0; i < tempMember.Length; i++){
			tempMember[i] = setMemberID[i];
		}
		changeUnitID = unitID;
		tempMember [changeIndex] = unitID;
		DoChangeUnitButton ();
	}

	public void DoChangeUnitButton(){
		// This reads changeUnitID and tempMember from OpenChangeUnitCheckWindow, so that must run
		// first. With a free slot and no member chosen, the unit is appended; otherwise tempMember
		// replaces the party.
		if (JoinFlg && choseUnitIndex == -1) {
						SetMemberID(changeUnitID);
				} else {
						SwichMember (tempMember);
				}

		choseUnitID = -1;
		choseUnitIndex = -1;
			
	}

	public void SetMemberID(int ID){
		// A full party opens alert 0 instead of adding.
		if(SetMembar >= GlobalParam.playerPartyNum){
			ShowArrartWindow(0);
		}else{
			setMemberID[SetMembar] = ID;
			GetState.SetAdventureMenber(setMemberID);
			SetMembar ++;
			ShowUnitWindow(changeUnitType);
		}
	}

	public void SwichMember(int[] _setMembar){
		// This copies by the argument's length, so the argument must not be longer than
		// setMemberID.
		for (int i = 0; i < _setMembar.Length; i++) {
			setMemberID [i] = _setMembar [i];
		}
		GetState.SetAdventureMenber (setMemberID);
		ShowUnitWindow (changeUnitType);
	}

	public void AllClearButton(){
		if(!GlobalParam.WindowOpenFlg){
			for(int i = 0; i < SetMembar; i++){
				if(setMemberID[i] != -1){
					setMemberID[i] = -1;
				}
			}
			SetMembar = 0;
			GetState.SetAdventureMenber(setMemberID);
			
			ShowUnitWindow(changeUnitType);
		}
	}

	public void UnitCancel(int ID){
		if (!GlobalParam.WindowOpenFlg) {
						int tempPos = 0;
						bool _endFlg = false;
						// Compacts the filled slots, dropping each one equal to ID and each -1.
						// Example: [5, 8, 3] with ID 8 becomes [5, 3, -1], and SetMembar falls
						// from 3 to 2.
						for (int i = 0; i < SetMembar; i++) {
								Debug.Log (setMemberID[i] + " != " + ID);
								if(setMemberID[i] != ID && setMemberID[i] != -1){
									setMemberID[tempPos] = setMemberID[i];
									tempPos ++;
								}
						}

						for(int i = tempPos; i < SetMembar; i++){
							setMemberID[i] = -1;
						}
						GetState.SetAdventureMenber (setMemberID);
						SetMembar--;
						ShowUnitWindow (changeUnitType);
				}
	}

	public void ShowArrartWindow(int num){
		// While this flag is set, the sort, close, clear and cancel handlers here do nothing.
		GlobalParam.WindowOpenFlg = true;
		arratWindow.SetActive (true);
		arratWindow.GetComponent<ArratWindow> ().ShowText (num);
	}

	public void ButtanCancel(int index){
		UnitPlate[] unitList = Grid [index].GetComponentsInChildren<UnitPlate> ();
		foreach(UnitPlate plate in unitList){
			plate.button.GetComponent<UIButton>().defaultColor = buttonColor[0];
			plate.button.GetComponentInChildren<UILabel>().effectColor = buttonColor[1];
			// The button reads Join only in the reserve grid while a slot is free and no member is
			// chosen.
			if(JoinFlg && index == 1 && choseUnitIndex == -1){
				if(GlobalParam.langage == 0){
					plate.buttonText[0].text = "入れる";
				}else{
					plate.buttonText[0].text = "Join";
				}
			}else{
				if(GlobalParam.langage == 0){
					plate.buttonText[0].text = "入れ替え";
				}else{
					plate.buttonText[0].text = "Change";
				}
			}
		}
	}

	public void ChangeTab0(){
		// The tab handlers store a filter for the current type, clear its grid, reload the data
		// and sort it by the unit list's sort (index 1), which builds the plates once.
		tubNum [type] = -1;
		tubType [type] = 0;
		DellListPlate (type);
		GetState.GetUnitData(tubNum[type], type);
		UnitSoart (1, false);
	}

	public void ChangeTab1(){
		// Tabs 0, 1 and 2 store filters -1, 0 and 1 for GetUnitData.
		tubNum [type] = 0;
		tubType [type] = 1;


		DellListPlate (type);
		GetState.GetUnitData(tubNum[type], type);
		UnitSoart (1, false);
	}

	public void ChangeTab2(){
		tubNum [type] = 1;
		tubType [type] = 2;
		DellListPlate (type);
		GetState.GetUnitData(tubNum[type], type);
		UnitSoart (1, false);
	}

	public void OpenTraningUnitWindow(){
		// DataInstance runs only while list 1 is on mode 0. The mode is then reset, so the
		// training list sorts by level.
		if(sortNum[1] == 0){
		DataInstance ();
		}
		sortNum [1] = 0;
		type = 3;
		UnitSoart (1, false);
	}

	/// <summary>
	/// Per-type state for types 0 to 2: the GetUnitData filter and the highlighted tab.
	/// </summary>
	int[] tubNum = new int[3];
	int[] tubType = new int[3];
}
