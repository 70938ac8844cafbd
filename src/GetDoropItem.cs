/*
 * Builds a weighted drop table for the current area from DropItemData and rolls drops from it,
 * adding gold or recording each won item in GlobalParam's tally arrays. BuildList must run before
 * DropItemCheck, because the candidate list and the roll bound maxPar are static state that
 * BuildList fills and DropItemCheck only reads. GetGold supplies the gold amount, which the item
 * plate also displays.
 */
using UnityEngine;
using System.Collections.Generic;

public class GetDoropItem : MonoBehaviour
{
    public static List<DropItemDataList> dropItemDataList0 = new List<DropItemDataList>();
    /// <summary>
    /// These are the stop thresholds for BuildList: the scan ends once both the normal count and
    /// the special count reach them.
    /// </summary>
    private static int maxCount = 15;
    private static int SPmaxCount = 15;
    /// <summary>
    /// Holds the sum of the weights in dropItemDataList0 and is the exclusive upper bound for the
    /// roll in DropItemCheck.
    /// </summary>
    private static int maxPar = 0;
    /// <summary>
    /// Each row is {item ID, weight, lowest areaID at which the row is offered, 0 for normal or 1
    /// for special}, and the rows are ordered by ascending area threshold.
    /// </summary>
    public static int[,] DropItemData = new int[,]
    {
		{1,1000,0,0},
        {10,1000,0,0},
        {19,1000,0,0},
        {28,1000,0,0},
        {37,1000,0,0},
        {46,1000,0,0},
        {55,1000,0,0},
        {82,1000,0,0},
        {91,1000,0,0},
        {100,1000,0,0},
        {109,1000,0,0},
        {118,1000,0,0},
        {127,1000,0,0},
		{2,1000,2,0},
        {6,50,2,1},
        {11,1000,2,0},
        {15,50,2,1},
        {20,1000,2,0},
        {24,50,2,1},
        {29,1000,2,0},
        {33,50,2,1},
        {38,1000,2,0},
        {42,50,2,1},
        {47,1000,2,0},
        {51,50,2,1},
        {56,1000,2,0},
        {60,50,2,1},
        {65,1000,2,0},
        {69,50,2,1},
        {74,1000,2,0},
        {78,50,2,1},
        {83,1000,2,0},
        {87,50,2,1},
        {92,1000,2,0},
        {96,50,2,1},
        {101,1000,2,0},
        {105,50,2,1},
        {110,1000,2,0},
        {114,50,2,1},
        {119,1000,2,0},
        {123,50,2,1},
        {128,1000,2,0},
        {132,50,2,1},
		{3,1000,4,0},
        {12,1000,4,0},
        {21,1000,4,0},
        {30,1000,4,0},
        {39,1000,4,0},
        {48,1000,4,0},
        {57,1000,4,0},
        {66,1000,4,0},
        {75,1000,4,0},
        {84,1000,4,0},
        {93,1000,4,0},
        {102,1000,4,0},
        {111,1000,4,0},
        {120,1000,4,0},
        {129,1000,4,0},
		{4,1000,6,0},
        {7,50,6,1},
        {13,1000,6,0},
        {16,50,6,1},
        {22,1000,6,0},
        {25,50,6,1},
        {31,1000,6,0},
        {34,50,6,1},
        {40,1000,6,0},
        {43,50,6,1},
        {49,1000,6,0},
        {52,50,6,1},
        {58,1000,6,0},
        {61,50,6,1},
        {67,1000,6,0},
        {70,50,6,1},
        {76,1000,6,0},
        {79,50,6,1},
        {85,1000,6,0},
        {88,50,6,1},
        {94,1000,6,0},
        {97,50,6,1},
        {103,1000,6,0},
        {106,50,6,1},
        {112,1000,6,0},
        {115,50,6,1},
        {121,1000,6,0},
        {124,50,6,1},
        {130,1000,6,0},
        {133,50,6,1},
		{5,1000,8,0},
        {14,1000,8,0},
        {23,1000,8,0},
        {32,1000,8,0},
        {41,1000,8,0},
        {50,1000,8,0},
        {59,1000,8,0},
        {68,1000,8,0},
        {77,1000,8,0},
        {86,1000,8,0},
        {95,1000,8,0},
        {104,1000,8,0},
        {113,1000,8,0},
        {122,1000,8,0},
        {131,1000,8,0},
		{8,50,9,1},
        {17,50,9,1},
        {26,50,9,1},
        {35,50,9,1},
        {44,50,9,1},
        {53,50,9,1},
        {62,50,9,1},
        {71,50,9,1},
        {80,50,9,1},
        {89,50,9,1},
        {98,50,9,1},
        {107,50,9,1},
        {116,50,9,1},
        {125,50,9,1},
        {134,50,9,1},
    };

    /// <summary>
    /// リスト生成
    /// </summary>
    public static void BuildList()
    {
        int count = 0;
        int countSP = 0;
        // This is reset so that repeated calls do not carry over weights from an earlier area.
        maxPar = 0;

        dropItemDataList0.Clear();

        // The scan runs from the last row upward, so rows with higher area thresholds enter the
        // list first and survive the early break. With areaID 0, only the 13 rows whose column 2
        // is 0 qualify, giving maxPar 13000 and a list that starts 127, 118, 109.
        for (int i = (DropItemData.GetLength(0) - 1); i >= 0; i--)
        {
            if (DropItemData[i, 2] <= GlobalParam.areaID)
            {
                dropItemDataList0.Add(new DropItemDataList(DropItemData[i, 0], DropItemData[i, 1]));
                maxPar += DropItemData[i, 1];

                if (DropItemData[i, 3] == 0)
                {
                    count++;
                }
                else
                {
                    countSP++;
                }

                // Both kinds must reach 15 before the loop stops; in low areas neither may reach
                // it, and the whole table is scanned.
                if (count >= maxCount && countSP >= SPmaxCount)
                {
                    break;
                }

            }

        }

    }

    /// <summary>
    /// 獲得アイテムチェック
    /// </summary>
    public static int DropItemCheck()
    {
        int para = 0;
        int wk = -1;
        // The upper bound is exclusive, so each entry wins with chance weight/maxPar. In the
        // areaID 0 example, a roll of 2500 passes the running totals 1000 and 2000 and stops at
        // 3000, giving ID 109.
        int ram = UnityEngine.Random.Range(0, maxPar);

        for (int i = 0; i < dropItemDataList0.Count; i++)
        {
            para += dropItemDataList0[i].Par;

            if (para > ram) 
            {
                wk = dropItemDataList0[i].ID;
                break;
            }

        }

        //アイテムを獲得した場合
        if (wk != -1)
        {
            //ゴールドの場合
            if (wk == 10000)
            {
                // ID 10000 means money, which goes to haveGold instead of being tallied as an
                // item.
                GlobalParam.haveGold += GetGold();
            }
            else
            {
                bool getFlg = false;

                // getItemID rows are {item ID, count}, and getItemCount is the number of rows in
                // use, so a repeat drop only increments the existing count.
                for (int i = 0; i < GlobalParam.getItemCount; i++)
                {
                    //ストック済みの場合
                    if (GlobalParam.getItemID[i, 0] == wk)
                    {
                        GlobalParam.getItemID[i, 1]++;
                        getFlg = true;
                        break;
                    }

                }

                //リストに無い場合
                if(!getFlg)
                {
                    //獲得したアイテムIDをカウントを更新
                    GlobalParam.getItemID[GlobalParam.getItemCount, 0] = wk;
                    // A new ID is written at index getItemCount, so the array needs a free row
                    // there.
                    GlobalParam.getItemID[GlobalParam.getItemCount, 1] = 1;

                    //獲得したアイテムの種類を更新
                    GlobalParam.getItemCount++;
                }

            }

        }
        
        // Returns the won ID, or -1 when the list is empty.
        return wk;
    }

    /// <summary>
    /// マニー獲得量場合
    /// </summary>
    /// <returns></returns>
    public static int GetGold()
    {
        // Each gold drop is worth a fixed 1, and GetItemPlate shows this same value.
        return 1;

    }

}
