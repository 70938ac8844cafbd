/*
 * Builds a one-line description of a unit's skill from numeric table rows, in Japanese or English,
 * and hides the window that shows it. Both static methods take a unit index and read the skill ID
 * from column 9 of that unit's UnitData row. They then pick a target phrase from skill column 3
 * and an effect sentence from skill column 0, filling in amounts from columns 1, 8 and 9. Neither
 * method keeps state between calls. Close is the only instance member; it hides the window and
 * clears the shared window-open flag.
 */
using UnityEngine;

/// <summary>
/// The text builders are static and read only the shared tables, so callers can use them without a
/// reference to this component.
/// </summary>
public class SkillDetealWindow : MonoBehaviour {

    /// <summary>
    /// Returns Japanese text made of a target phrase followed by an effect clause. Most cases
    /// append with +=, so the clause follows the target: target code 3 with effect 2 and amount 30
    /// gives the all-allies phrase followed by the clause restoring HP by 30%. If column 3 is
    /// outside 0 to 4, the target part stays empty. An effect code with no case leaves only the
    /// target phrase.
    /// </summary>
    public static string SkillTextShowJP(int unitID)
    {
        string SkillText = string.Empty;
        // Column 9 of the unit row holds the skill ID, which every SkillData lookup below uses as
        // its row index.
        int SkillID = UnitData.UnitDatas[unitID, 9];

        // Writes the skill ID to the Unity console on each call; it has no effect on the returned
        // text.
        Debug.Log(SkillID);

        // Column 3 selects the target: 0 single enemy, 1 all enemies, 2 one ally, 3 all allies, 4
        // self. Each phrase stops before the particle, which every effect clause below supplies at
        // its start.
        switch (SkillData.SkillDatas[SkillID, 3])
        {
            case 0: SkillText = "敵単体"; break;
            case 1: SkillText = "敵全体"; break;
            case 2: SkillText = "味方一人"; break;
            case 3: SkillText = "味方全員"; break;
            case 4: SkillText = "自分"; break;
        }
       

        // The scaled multiplier and the raw amount are shared by all cases; each case sets only
        // the values its sentence prints.
        float SkillValueFloat = 0;
        int SkillValueInt = 0;

        // Column 0 is the effect type. Codes not listed here add nothing, so the result is just
        // the target phrase.
        switch (SkillData.SkillDatas[SkillID, 0])
        {
            case 0:
                // In this case the multiplier comes from column 1 in hundredths, so 150 becomes
                // 1.5. The damage-plus-debuff cases instead read the multiplier from column 9.
                SkillValueFloat = SkillData.SkillDatas[SkillID, 1] / 100f;
                SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与える";
                break;
            case 2:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                // Column 1 is printed as a whole-number percentage with no scaling, so 30 reads as
                // 30%.
                SkillText += "のHPを" + SkillValueInt + "%回復する";
                break;
            case 4:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                SkillText += "の攻撃力を" + SkillValueInt + "%上昇させる";
                break;
            case 5:
                // Column 9 acts as a switch here and in the later debuff and status cases. A
                // positive value means the skill also deals damage at that multiple, so 120 prints
                // 1.2. Zero or less selects the debuff-only sentence. Column 1 is the percentage
                // of the reduction.
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率で攻撃力を" + SkillValueInt + "%減少させる";

                }
                else
                {
                    SkillText += "の攻撃力を確率で" + SkillValueInt + "%減少させる";
                }
                break;
            case 6:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                SkillText += "の防御力を" + SkillValueInt + "%上昇させる";
                break;
            case 7:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率で防御力を" + SkillValueInt + "%減少させる";

                }
                else
                {
                    SkillText += "の防御力を確率で" + SkillValueInt + "%減少させる";
                }
                break;
            case 8:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率で攻撃力と防御力を" + SkillValueInt + "%減少させる";

                }
                else
                {
                    SkillText += "の攻撃力と防御力を確率で" + SkillValueInt + "%減少させる";
                }
                break;
            case 9:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                // This case always includes the damage multiple with no column 9 check. The column
                // 1 percentage is the share of that damage that heals the user.
                SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、その" + SkillValueInt + "%分、自分のHPを回復する";
                break;
            case 11:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                // This case assigns instead of appending, so the target phrase is dropped and the
                // sentence starts with the multiple. Column 1 serves as a hit count here: 80 and 3
                // give 0.8 times damage, three times.
                SkillText = "通常攻撃の" + SkillValueFloat + "倍のダメージを" + SkillData.SkillDatas[SkillID, 1]+"回与える";
                break;
            case 12:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    // Status-effect cases 12 to 18 use no column 1 amount. The Japanese text says
                    // only that the effect happens by chance and prints no column 8 rate, unlike
                    // the English version.
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率で麻痺させる";

                }
                else
                {
                    SkillText += "を確率で麻痺させる";
                }
                break;
            case 13:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率で混乱させる";

                }
                else
                {
                    SkillText += "を確率で混乱させる";
                }
                break;
            case 14:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率でスキルを封印する";

                }
                else
                {
                    SkillText += "のスキルを確率で封印する";
                }
                break;
            case 15:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率で毒状態にする";

                }
                else
                {
                    SkillText += "を確率で毒状態にする";
                }
                break;
            case 18:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率でスタン状態にする";

                }
                else
                {
                    SkillText += "を確率でスタン状態にする";
                }
                break;
            case 20:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                // This clause combines an HP restore by the column 1 percentage with curing status
                // ailments.
                SkillText += "のHPを" + SkillValueInt + "%回復し、状態異常を治す";
               break;
            case 23:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                SkillText += "の攻撃速度を" + SkillValueInt + "%速くする";
                break;
            case 24:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                SkillText += "の攻撃力と防御力を" + SkillValueInt + "%上昇させる";
                break;
            case 25:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率で攻撃速度を" + SkillValueInt + "%遅くする";

                }
                else
                {
                    SkillText += "の攻撃速度を確率で" + SkillValueInt + "%遅くする";
                }
                break;
            case 26:				
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                // The same column 1 value drives both the attack-power rise and the speed rise, so
                // 15 prints 15% twice.
                SkillText += "の攻撃力を" + SkillValueInt + "%上昇させ、攻撃速度を" + SkillValueInt + "%速くする";
                break;
             case 27:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
                    // As in case 26, one column 1 value is printed for both the attack reduction
                    // and the speed reduction.
                    SkillText += "に通常攻撃の" + SkillValueFloat + "倍のダメージを与え、確率で攻撃力を" + SkillValueInt + "%減少させ、攻撃速度を" + SkillValueInt + "%遅くする";

                }
                else
                {
                    // Unlike cases 5, 7 and 8, this debuff-only wording carries no chance phrase.
                    SkillText += "の攻撃力を"+ SkillValueInt +"%減少させ、攻撃速度を" + SkillValueInt + "%遅くする";
                }
                break;
        }
       

		// The result is empty when the column 3 switch matched nothing and the effect case also
		// added nothing.
		return SkillText;
     }

    /// <summary>
    /// Returns English text for the same table values, but builds it differently. The column 3
    /// phrase is spliced into the middle of damage sentences, replaced by a possessive opener for
    /// buffs, or kept as the prefix for cases 23, 24 and 26. Debuff and status sentences here also
    /// print the column 8 chance. This method does not log the skill ID.
    /// </summary>
    public static string SkillTextShowEn(int unitID)
    {
        string SkillText = string.Empty;
        int SkillID = UnitData.UnitDatas[unitID, 9];

        switch (SkillData.SkillDatas[SkillID, 3])
        {
            // Enemy phrases have spaces on both sides because they sit between "Attack damage
            // inflicted on" and "increases by". Ally and self phrases are possessive openers for
            // the buff sentences that append to them.
            case 0: SkillText = " a single enemy "; break;
            case 1: SkillText = " the entire enemy "; break;
            case 2: SkillText = "Single ally's "; break;
            case 3: SkillText = "All the allies' "; break;
            case 4: SkillText = "One's "; break;
        }


        float SkillValueFloat = 0;
        int SkillValueInt = 0;
        

        switch (SkillData.SkillDatas[SkillID, 0])
        {
            case 0:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 1] / 100f;
                // With column 1 at 200 and target 0, this reads "Attack damage inflicted on a
                // single enemy increases by 2x."
                SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x.";
                break;
            case 2:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
				// This re-picks the sentence opener by target. For target codes 0 or 1 nothing
				// matches, so the enemy phrase chosen above stays and the percentage is appended
				// right after it.
				switch (SkillData.SkillDatas[SkillID, 3])
				{
					case 2: SkillText = "Single ally's HP is restored to "; break;
					case 3: SkillText = "All the allies' HP are restored to "; break;
					case 4: SkillText = "One's HP is restored to "; break;
			  	}
				SkillText += SkillValueInt + "%.";
                break;
            case 4:
       			SkillValueInt = SkillData.SkillDatas[SkillID, 1];
				switch (SkillData.SkillDatas[SkillID, 3])
				{
					case 2: SkillText = "Single ally's attack power increases by "; break;
					case 3: SkillText = "All the allies' attack power increases by "; break;
					case 4: SkillText = "One's attack power increases by "; break;
			  	}
				SkillText += SkillValueInt + "%.";
                break;
            case 5:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					// Column 8 is divided by 100 before the percent sign, so a stored 2500 reads
					// as 25% and 50 reads as 0.5%.
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and the attack power decrease by " 
					+ SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
					// Any target code other than 0 takes the entire-enemy wording, including the
					// ally and self codes.
					if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy's attack power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy's attack power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
            case 6:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
				switch (SkillData.SkillDatas[SkillID, 3])
				{
					case 2: SkillText = "Single ally's defensive power increases by "; break;
					case 3: SkillText = "All the allies' defensive power increases by "; break;
					case 4: SkillText = "One's defensive power increases by "; break;
			  	}
				SkillText += SkillValueInt + "%.";
                break;
            case 7:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and the defensive power decrease by " 
					+ SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
					if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy's defensive power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy's defensive power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
            case 8:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and the attack power and defensive power decrease by " 
					+ SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
					if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy's attack power and defensive power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy's attack power and defensive power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
            case 9:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                // This case always uses the damage form. The column 1 percentage is the portion of
                // the damage that restores the user's HP.
                SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and the remaining " + SkillValueInt + "% is used to restore one's HP.";
                break;
            case 11:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                // Ignores the column 3 phrase; column 1 is the number of hits, so 80 and 3 give
                // "0.8x greater than normal damage for 3 times."
                SkillText = "Attack damage inflicted is " + SkillValueFloat + "x greater than normal damage for " + SkillData.SkillDatas[SkillID, 1] + " times.";
                break;
            case 12:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					// Status cases 12 to 18 print only the column 8 chance, because their
					// sentences have no column 1 amount.
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and it is paralyzed with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
                    if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy is paralyzed with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy is paralyzed with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
            case 13:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and it is thrown into confusion with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
                    if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy is thrown into confusion with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy is thrown into confusion with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
            case 14:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and its skill is sealed with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
                    if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy's skill is sealed with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy's skills are sealed with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
            case 15:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and it is poisoned with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
                    if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy is poisoned with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy is poisoned with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
            case 18:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and it is stunned with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
                    if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy is Stunned with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy is Stunned with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
            case 20:
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
				switch (SkillData.SkillDatas[SkillID, 3])
				{
					case 2: SkillText = "Single ally's HP is restored to "; break;
					case 3: SkillText = "All the allies' HP are restored to "; break;
					case 4: SkillText = "One's HP is restored to "; break;
			  	}
				// Same opener selection as case 2, with the cure clause appended. Enemy target
				// codes again leave the enemy phrase in front.
				SkillText += SkillValueInt + "%, and their abnormal condition is cured.";
                break;
			 case 23:
       			SkillValueInt = SkillData.SkillDatas[SkillID, 1];
				// Appends to whichever phrase column 3 chose, so target 2 with 20 gives "Single
				// ally's attack speed increases by 20%."
				SkillText += "attack speed increases by "+SkillValueInt + "%.";
                break;
			 case 24:
       			SkillValueInt = SkillData.SkillDatas[SkillID, 1];
				// The same prefix rule as case 23 applies, so targets 0 and 1 leave the spaced
				// enemy phrase in front of this clause.
				SkillText += "attack power and defensive power increase by "+SkillValueInt + "%.";
                break;
			 case 25:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and the attack speed slows by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
					if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy's attack speed slows by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy's attack speed slows by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;
			 case 26:				
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
				// One column 1 value is printed for both increases, matching the Japanese case 26.
				SkillText += "attack power increases by "+SkillValueInt + "% and attack speed increases by "+SkillValueInt + "%.";
                break;
             case 27:
                SkillValueFloat = SkillData.SkillDatas[SkillID, 9] / 100f;
                SkillValueInt = SkillData.SkillDatas[SkillID, 1];
                if (SkillData.SkillDatas[SkillID, 9] > 0)
                {
					// The speed and attack reductions share the column 1 value, and one column 8
					// chance covers both.
					SkillText = "Attack damage inflicted on" + SkillText + "increases by " + SkillValueFloat + "x, and the attack speed slows by " + SkillValueInt + "% and attack power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                else
                {
					if(SkillData.SkillDatas[SkillID, 3] == 0)
						SkillText = "A single enemy's attack speed slows by " + SkillValueInt + "% and attack power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
					else
						SkillText = "The entire enemy's attack speed slows by " + SkillValueInt + "% and attack power decrease by " + SkillValueInt + "% with " + SkillData.SkillDatas[SkillID, 8]/100f + "% probability.";
                }
                break;  
        }
       

        // The result is empty only when column 3 matched nothing and the effect case added no
        // text. A recognised target with an unlisted effect code returns the bare target phrase.
        return SkillText;
    }
		
		

	/// <summary>
	/// Deactivates this window's GameObject and clears GlobalParam.WindowOpenFlg. Both steps are
	/// needed: the first hides the window, and the second stops the shared flag from reporting it
	/// as open.
	/// </summary>
	public void Close()
    {
        this.gameObject.SetActive(false);
        GlobalParam.WindowOpenFlg = false;
    }
}
