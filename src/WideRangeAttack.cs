/*
 * Area shot that takes its strength, target side and lifetime from its ShotAttackDatas row and
 * applies ShotMaster.ShotEffectDo to each character collider entering its trigger during battle.
 * Lasting shots (column 7 above 0) are destroyed after column 9 seconds; others disable their
 * sphere collider after 0.1 s.
 */
using UnityEngine;

public class WideRangeAttack : MonoBehaviour {
	public bool playerFlg;
	public CharacterControoler charaControoler;
	public int shotID;
	private int koukaNum;
	private bool trigerEnableFlg;
	private bool frstHitFlg;
	
	void Start () {
		//攻撃数値取得
		switch((int)ItemData.ShotAttackDatas[shotID,1]){
		case 0://非属性
			if(charaControoler!=null){
				int _parentAtk=charaControoler.GetAtk();
				koukaNum=_parentAtk+(int)(_parentAtk *ItemData.ShotAttackDatas[shotID,4]/100);
			}
			break;
		case 15://MPなし　バフの時固定値で変化なし
			
			break;
		default:
			koukaNum=(int)ItemData.ShotAttackDatas[shotID,4];
			break;
		}
		//効果時間取得
		if(ItemData.ShotAttackDatas[shotID,7]>0 && !frstHitFlg){

			trigerEnableFlg=true;
			frstHitFlg=true;
			Destroy(gameObject,ItemData.ShotAttackDatas[shotID,9]);
		}else{
			Invoke("HideCollider",0.1f);
		}
		
		// Column 6 of 0 targets the shooter's own side, otherwise the opposing side.
		if(ItemData.ShotAttackDatas[shotID,6]==0){
			if(playerFlg){
				gameObject.layer=13;
			}else{
				gameObject.layer=14;
			}
		}else{
			if(playerFlg){
				gameObject.layer=14;
			}else{
				gameObject.layer=13;
			}
		}
	}
	// トリガーに入った時呼び出し
	void OnTriggerEnter(Collider other){
		if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE){
			bool _hitCheckFlg=HitCheck(other);
			if(_hitCheckFlg){
				ShotMaster.ShotEffectDo(shotID,other,koukaNum,null);
			}
		}
	}
	
	bool HitCheck(Collider other){
		bool _hitCheckFlg=false;
		if(ItemData.ShotAttackDatas[shotID,6]==0){
			if(playerFlg){
				if(other.gameObject.tag=="Player"){
					_hitCheckFlg=CheckHit(other);
				}
			}else{
				if(other.gameObject.tag=="Enemy"){
					_hitCheckFlg=CheckHit(other);	
				}
			}
		}else{
			if(playerFlg){
				if(other.gameObject.tag=="Enemy"){
					_hitCheckFlg=CheckHit(other);
				}
			}else{
				if(other.gameObject.tag=="Player"){
					_hitCheckFlg=CheckHit(other);	
				}
			}
		}
		return _hitCheckFlg;
	}
	bool CheckHit(Collider other){
		bool _hitFlg=false;
		// Characters flagged baseFlg or attackBaseFlg are never hit.
		bool _hitBaseFlg=other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().baseFlg;
		bool _attackHitBaseFlg=other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().attackBaseFlg;
		if(!_hitBaseFlg&& !_attackHitBaseFlg){
			_hitFlg=true;
		}
		return _hitFlg;
	}
	void HideCollider(){
		GetComponent<SphereCollider>().enabled=false;
		// Also resets GlobalParam.cannonLevel to 0.
		GlobalParam.cannonLevel=0;
	}
}
