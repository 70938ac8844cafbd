using UnityEngine;

/// <summary>
/// Projectile of a ranged attack or skill (CharacterControoler.DoAttack / DoSkill). It flies straight toward
/// its side's front (player +x, enemy -x), or toward targetObj while that lives, and hits the first unit of the
/// side ShotAttackDatas column 6 names, fortresses excepted, as WideRangeAttack does. Column 0: 1 flies on
/// through units, 2 leaves wideRangeObj (a WideRangeAttack) where it hits, other values end on the first hit.
/// </summary>
public class ShotAttacks : MonoBehaviour {
	public bool playerFlg;
	public CharacterControoler charaControoler;
	public int shotID;
	public GameObject targetObj;
	public float comboAttackNum;
	public Collider me;
	public GameObject wideRangeObj;
	private float speed = 8f;
	private int koukaNum;
	private Vector3 moveDir;

	void Start () {
		// Same value rule as WideRangeAttack: kind 0 scales the shooter's Atk by column 4, kind 15 carries
		// nothing, the rest carry column 4 as it is.
		switch((int)ItemData.ShotAttackDatas[shotID,1]){
		case 0:
			if(charaControoler!=null){
				int _parentAtk=charaControoler.GetAtk();
				koukaNum=_parentAtk+(int)(_parentAtk*ItemData.ShotAttackDatas[shotID,4]/100);
			}
			break;
		case 15:
			break;
		default:
			koukaNum=(int)ItemData.ShotAttackDatas[shotID,4];
			break;
		}
		// A combo shot carries the skill's combo factor (1.5 for 150).
		if(comboAttackNum>0){
			koukaNum=(int)(koukaNum*comboAttackNum);
		}
		moveDir=new Vector3(playerFlg?1:-1,0,0);
	}

	void Update () {
		// A homing shot follows its target while it lives, then flies on the way it was going.
		if(targetObj!=null&&!targetObj.GetComponent<CharacterControoler>().deadFlg){
			Vector3 toTarget=targetObj.transform.position-transform.position;
			toTarget.y=0;
			if(toTarget.sqrMagnitude>0.0001f){
				moveDir=toTarget.normalized;
			}
		}
		transform.position+=moveDir*speed*Time.deltaTime;
		// The field runs from behind the player general to behind the enemy general's furthest place.
		if(transform.position.x<GlobalParam.PlayerBossPos.x-5f||transform.position.x>GlobalParam.EnemyBossDefaltPos.x+5f){
			Destroy(gameObject);
		}
	}

	void OnTriggerEnter(Collider other){
		if(GlobalParam.nowStep==GlobalParam.STEP.BATTLE&&HitCheck(other)){
			if(ItemData.ShotAttackDatas[shotID,0]==2){
				GameObject wide=Instantiate(wideRangeObj,transform.position,wideRangeObj.transform.rotation);
				wide.GetComponent<WideRangeAttack>().playerFlg=playerFlg;
				wide.GetComponent<WideRangeAttack>().charaControoler=charaControoler;
				wide.GetComponent<WideRangeAttack>().shotID=shotID;
			}else{
				ShotMaster.ShotEffectDo(shotID,other,koukaNum,me);
			}
			if(ItemData.ShotAttackDatas[shotID,0]!=1){
				Destroy(gameObject);
			}
		}
	}

	// Column 6 of 0 aims at the shooter's own side, any other value at the opposing side; fortresses and
	// treasuries are never hit, nor the shooter itself.
	bool HitCheck(Collider other){
		string side=(ItemData.ShotAttackDatas[shotID,6]==0)==playerFlg?"Player":"Enemy";
		if(other.gameObject.tag!=side||other.transform.parent==null){
			return false;
		}
		CharacterControoler chara=other.transform.parent.gameObject.GetComponent<CharacterControoler>();
		return chara!=null&&!chara.baseFlg&&!chara.attackBaseFlg&&chara!=charaControoler;
	}
}
