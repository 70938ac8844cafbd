/*
 * Builds enemy stat arrays from the unit table, scaled by the current mission's level, and picks
 * an encounter slot for that mission by a weighted random roll. Both methods read shared static
 * tables indexed by GlobalParam.MissionID, so that ID must be set before either one is called.
 */
using UnityEngine;

public class EnemyDataBuilder : MonoBehaviour
{
    private static int enemyID = 0;
    private static bool questAreaFlg = false;      //クエストエリア判定
    private static int questID = 0;              //クエストエリアで使われるクエストID

    /// <summary>
    /// 敵パラメータ作成
    /// </summary>
    /// <param name="unitID"></param>   ユニットIDまたは敵グループID
    /// <param name="rank"></param>     ランク指定(MAX=5)
    /// <returns></returns>
    /// 
    public static int[] BuildEnemyParam(int unitID, int rank, bool BossFlg)
    {
        // There are eight slots, but indices 5 and 6 are never written here and stay 0.
        int[] enemyParamS = new int[8];
        int lv = 0;

        // For a boss, mission 0 uses -2 times the mission level, mission 1 uses -1 times it, and
        // any other mission uses the plain level. For example, a mission level of 10 on mission 0
        // gives lv -20.
        if (BossFlg)
        {
            lv = (int)(MissionData.MissionDatas[GlobalParam.MissionID, 8] * 1.2f);
            if (GlobalParam.MissionID == 0)
            {
                lv = (int)(MissionData.MissionDatas[GlobalParam.MissionID, 8] * -2f);
            }
            else if (GlobalParam.MissionID == 1)
            {
                lv = (int)(MissionData.MissionDatas[GlobalParam.MissionID, 8] * -1f);
            }
            else
            {
                lv = MissionData.MissionDatas[GlobalParam.MissionID, 8];
            }
        }
        else
        {
            //lvはクエストエリアのレベルに加算する
            lv = MissionData.MissionDatas[GlobalParam.MissionID, 8];
        }

        //クエストで選ばれたエネミーを配列に格納		
        enemyParamS[0] = UnitData.UnitDatas[unitID, 1] + (int)(UnitData.UnitDatas[unitID, 1] * lv * 0.035f);       //HP
        // HP, Atk and Def each grow by 3.5% per level, truncated toward zero: a base of 1000 at lv
        // 10 gives 1000 + 350 = 1350, and at lv -20 gives 1000 - 700 = 300.
        enemyParamS[1] = UnitData.UnitDatas[unitID, 2] + (int)(UnitData.UnitDatas[unitID, 2] * lv * 0.035f);       //Atk
        enemyParamS[2] = UnitData.UnitDatas[unitID, 3] + (int)(UnitData.UnitDatas[unitID, 3] * lv * 0.035f);       //Def
        // Column 5 feeds slot 3 and column 4 feeds slot 4, so the slot order differs from the
        // table's column order.
        enemyParamS[3] = UnitData.UnitDatas[unitID, 5];                                                             //移動速度
        enemyParamS[4] = UnitData.UnitDatas[unitID, 4];                                                             //素早さ
        enemyParamS[7] = UnitData.UnitDatas[unitID, 10];                                                            //獲得経験値

        return enemyParamS;
    }

    private static int[] EnemyChoice()
    {
        int[] wkEnemy = new int[2] { -1, 0 };
        int encount = 0;
        // The roll is 0 to 9999, and each mission row holds per-enemy weights that are summed
        // until the total passes the roll. With weights 3000 and 5000, a roll of 4000 selects
        // index 1. If the running total never exceeds the roll, [0] stays -1, and [1] is never
        // changed.
        int wkRandom = UnityEngine.Random.Range(0, 10000);

        for (int i = 0; i < EnemyData.EnemyEncountData.GetLength(1); i++)
        {
            encount += EnemyData.EnemyEncountData[GlobalParam.MissionID, i];

            if (encount > wkRandom)
            {
                wkEnemy[0] = i;
                break;
            }

        }

        return wkEnemy;

    }
}
