/*
 * Handles a tap on the battlefield by spawning the currently chosen unit where the tap hits. While
 * the map window is open, nothing happens. In tutorial mode, or when unit-call mode is off,
 * nothing is spawned. A spawn made while the saved training step is 8 also advances the battle
 * tutorial and hides its four pointer hands.
 */
using UnityEngine;

public class BatlleTap : MonoBehaviour {
	//ユニットプレハブを登録する
	public Transform shortTapObj;
	public Transform dragObj1;
	public Transform dragObj2;

	public float maxLeftXPos;
	public float maxTopYPos;
	public float maxRightXPos;
	public float maxButtomYPos;

	public GameObject statsuPlate;

	public UnitGenerate unitGenerate;
	public LayerMask mask;

	public BattleControoler battleControoler;	
	
	void Update()
	{
		if( Input.GetMouseButtonDown(0) && !GlobalParam.mapWindowFlg)
		{
			Ray ray =  Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			// The ray reaches only 30 units and hits only layers in mask, so taps beyond that or
			// on other layers are ignored.
			if( Physics.Raycast(ray,out hit,30,mask))
			{	
				//チュートリアル時は攻撃不可
				if( GlobalParam.tyutorealFlg == false )
				{
					if( GlobalParam.CallUnitModeFlg == true )
					{		
						// The height is forced to 0, so units always spawn on the ground plane
						// whatever the ray struck.
						unitGenerate.UnitObjGenerate(GlobalParam.choiceUnit,true,new Vector3(hit.point.x,0,hit.point.z),false);

						if( PlayerPrefs.GetInt("TrainingTyutorealFlg") == 8 )
						{
							GlobalParam.tyutorealID = 8;
							battleControoler.StartTyutoreal();

							// All four indices must exist in tyutorealHand, or this step throws.
							unitGenerate.tyutorealHand[0].SetActive(false);
							unitGenerate.tyutorealHand[1].SetActive(false);
							unitGenerate.tyutorealHand[2].SetActive(false);
							unitGenerate.tyutorealHand[3].SetActive(false);
						}
					}
				}
			}
		}
	}
}
