/*
 * Applies one shot's effect to the character it hit: a static lookup on column 1 of the shot's row
 * in ItemData.ShotAttackDatas picks among damage, healing, stat lowering, life drain, combo setup,
 * status ailments or plain damage. Each branch acts on the CharacterControoler on the parent of
 * the collider's object, using koukaNum truncated to an int as the effect value. The result is
 * true when a branch other than the combo one ran.
 */
using UnityEngine;

public class ShotMaster : MonoBehaviour
{
	/// <summary>
	/// other is the struck collider and me is the shooter's, which only the drain branch reads;
	/// both need a parent carrying a CharacterControoler.
	/// </summary>
	public static bool ShotEffectDo(int shotID, Collider other, float koukaNum, Collider me)
	{
		// Stays false when other is null, when the type is 10, or when no case matches the type.
		bool isParamUP = false;
		if (other != null)
		{
			// The float table value is cast to int, so a stored 3.0 selects case 3 and a
			// fractional part is dropped.
			switch ((int)ItemData.ShotAttackDatas[shotID, 1])
			{
				case 0:
					//h 通常攻撃
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetDamage((int)koukaNum, null);
					isParamUP = true;
					break;
				case 1:
					//h 単体回復
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetHealingHP((int)koukaNum, false, true);
					isParamUP = true;
					break;
				case 2:
					//h 時間回復
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetHealingHP((int)koukaNum, true, true);
					isParamUP = true;
					break;
				case 3:
					//h 弱体攻撃（攻撃力1）
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().Changeparam((int)koukaNum, 0, shotID);
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().ShowParamChangeText((int)koukaNum, 3);
					isParamUP = true;
					break;
				case 4:
					//h 弱体攻撃（防御力1）
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().Changeparam((int)koukaNum, 1, shotID);
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().ShowParamChangeText((int)koukaNum, 4);
					isParamUP = true;
					break;
				case 5:
					//h 弱体攻撃（速度1）
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().Changeparam((int)koukaNum, 2, shotID);
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().ShowParamChangeText((int)koukaNum, 5);
					isParamUP = true;
					break;
				case 6:
					//h 弱体攻撃（回避率1）
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().Changeparam((int)koukaNum, 3, shotID);
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().ShowParamChangeText((int)koukaNum, 6);
					isParamUP = true;
					break;
				case 7:
					//h 弱体攻撃（攻撃力1、防御力1）
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().Changeparam((int)koukaNum, 0, shotID);
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().Changeparam((int)koukaNum, 1, shotID);
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().ShowParamChangeText((int)koukaNum, 7);
					isParamUP = true;
					break;
				case 8:
					//h 弱体攻撃（速度1、回避率1）
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().Changeparam((int)koukaNum, 2, shotID);
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().Changeparam((int)koukaNum, 3, shotID);
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().ShowParamChangeText((int)koukaNum, 8);
					isParamUP = true;
					break;
				case 9:
					//h 吸収攻撃(相手の生命をコ○して、その値を自分に回復する。)
					//h アビリティ発動時の場合、相手の回復系アビリティの効果値を演算出来ない。
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetDamage((int)koukaNum, null);
					// The heal is computed from GetDamageNum's figure for the same koukaNum, read
					// after SetDamage has run.
					int shotDamage = other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().GetDamageNum((int)koukaNum);
					// Column 5 is a percentage: a damage figure of 40 with 25 stored gives 40 * 25
					// / 100 = 10, and the cast truncates any fraction.
					int healNum = (int)((shotDamage * ItemData.ShotAttackDatas[shotID, 5]) / 100);
					Debug.Log("超級　" + shotDamage + " + " + healNum + " + " + me);
					// With no shooter collider the target still takes damage and the method still
					// returns true; only the heal is skipped.
					if (me != null)
					{
						me.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetHealingHP(healNum, true, false);
					}
					isParamUP = true;
					break;
				case 10:
					//h カトラス　連続攻撃
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().attackCount = (int)ItemData.ShotAttackDatas[shotID, 4];
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().comboAttackFlg = true;
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().CallResetAttackCount();
					// This branch leaves isParamUP false, so a combo shot reports no effect to the
					// caller.
					break;
				case 11:
					//h 火炎。(ステ異常を付与する)
					if (ItemData.ShotAttackDatas[shotID, 4] != 0)
					{
						other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetDamage((int)koukaNum, null);
					}
					// The first SetStatsChange argument runs 0, 1, 2, 3 across cases 11 to 14, and
					// shotID is passed along with it.
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetStatsChange(0, shotID);
					isParamUP = true;
					break;
				case 12:
					//h 氷結。(ステ異常を付与する)
					if (ItemData.ShotAttackDatas[shotID, 4] != 0)
					{
						other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetDamage((int)koukaNum, null);
					}
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetStatsChange(1, shotID);
					isParamUP = true;
					break;
				case 13:
					//h 毒素。(ステ異常を付与する)
					if (ItemData.ShotAttackDatas[shotID, 4] != 0)
					{
						other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetDamage((int)koukaNum, null);
					}
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetStatsChange(2, shotID);
					isParamUP = true;
					break;
				case 14:
					//h 暗闇。(ステ異常を付与する)
					if (ItemData.ShotAttackDatas[shotID, 4] != 0)
					{
						other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetDamage((int)koukaNum, null);
					}
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetStatsChange(3, shotID);
					isParamUP = true;
					break;
				case 15:
					//h スタンは敵を攻撃するだけ。
					other.gameObject.transform.parent.gameObject.GetComponent<CharacterControoler>().SetDamage((int)koukaNum, null);
					isParamUP = true;
					break;
			}
		}
		// The caller gets false for a null target as well as for the unhandled and combo cases.
		return isParamUP;
	}
}
