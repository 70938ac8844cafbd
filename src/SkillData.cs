using UnityEngine;

/// <summary>
/// Skill tables. Every member is static; rows are skill IDs (UnitData.UnitDatas column 9).
/// </summary>
public class SkillData : MonoBehaviour {

	/// <summary>
	/// Columns 0, 1 and 3 are read two ways, and each row suits both readers:
	/// 0 shot ID (ItemData.ShotAttackDatas row) for the battle, effect code for
	/// SkillDetealWindow; the row of that number carries the matching effect.
	/// 1 delivery for the battle (0 needs a probe target, 1 on the caster, 2 straight on the
	/// target, other: a skill shot) and the printed value (percent, x100 for code 0, hits for 11).
	/// 3 charge time in seconds for the battle, target for the text (0 one foe, 1 all foes,
	/// 2 one ally, 3 all allies, 4 self).
	/// 2 charge mode (0 while attacking, 1 while walking, 2 both, and a skill only delays the
	/// next swing), 4 probe radius in tenths (0 none), 5 0 = "Skill" animation else "Attack",
	/// 6 probe offset in tenths, 7 unused, 8 chance in hundredths of a percent (text only),
	/// 9 damage multiplier in hundredths (text only).
	/// </summary>
	public static int[,] SkillDatas = new int[,]
	{
		{0,150,0,1,0,0,0,0,0,0},		// 0 area blast on the foes
		{2,20,1,3,30,1,0,0,0,0},		// 1 area heal on the own side
		{4,20,2,4,0,0,0,0,0,0},			// 2 Atk up around the caster
		{11,1,0,2,0,1,0,0,0,150},		// 3 one combo swing, on the caster
		{9,50,0,0,0,0,0,0,0,120},		// 4 drain shot
		{12,2,0,1,0,1,0,0,5000,120},	// 5 paralysis straight on the target
		{5,20,0,1,40,0,10,0,5000,0},	// 6 Atk down, probe first
		{13,0,0,1,40,0,10,0,3000,0},	// 7 confusion, needs a probe target
	};

	public static string[] SkillNameJp = new string[]
	{
		"スキル0", "スキル1", "スキル2", "スキル3", "スキル4", "スキル5", "スキル6", "スキル7",
	};

	public static string[] SkillNameEn = new string[]
	{
		"Skill 0", "Skill 1", "Skill 2", "Skill 3", "Skill 4", "Skill 5", "Skill 6", "Skill 7",
	};

	/// <summary>
	/// The sentences SkillDetealWindow builds from each row.
	/// </summary>
	public static string[] SkillTextJp = new string[]
	{
		"敵全体に通常攻撃の1.5倍のダメージを与える",
		"味方全員のHPを20%回復する",
		"自分の攻撃力を20%上昇させる",
		"通常攻撃の1.5倍のダメージを1回与える",
		"敵単体に通常攻撃の1.2倍のダメージを与え、その50%分、自分のHPを回復する",
		"敵全体に通常攻撃の1.2倍のダメージを与え、確率で麻痺させる",
		"敵全体の攻撃力を確率で20%減少させる",
		"敵全体を確率で混乱させる",
	};

	public static string[] SkillTextEn = new string[]
	{
		"Attack damage inflicted on the entire enemy increases by 1.5x.",
		"All the allies' HP are restored to 20%.",
		"One's attack power increases by 20%.",
		"Attack damage inflicted is 1.5x greater than normal damage for 1 times.",
		"Attack damage inflicted on a single enemy increases by 1.2x, and the remaining 50% is used to restore one's HP.",
		"Attack damage inflicted on the entire enemy increases by 1.2x, and it is paralyzed with 50% probability.",
		"The entire enemy's attack power decrease by 20% with 50% probability.",
		"The entire enemy is thrown into confusion with 30% probability.",
	};
}
