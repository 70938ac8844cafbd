/*
 * Holds game-wide state as static fields, so every script reads and writes the same values without
 * needing a GlobalParam instance: the current and next game step, language and sound settings,
 * player progress, boss placement and per-battle counters. Fields without initializers start at
 * zero, false or null.
 */
using UnityEngine;

public class GlobalParam : MonoBehaviour {

	/// <summary>
	/// NONE is -1, so TITLE is 0 and NUM equals the 13 real steps, usable as a count.
	/// </summary>
	public enum STEP{
		NONE = -1,
		TITLE,

		BATTLELOSE,
		BATTLEWIN,

		GAMESTART,
		MOVE,		
		BATTLE,
		BATTLESTANDY,
		BATTLEEND,
		STOP,
		TIMEOVER,

		QUESTCLEAR,
		JUGEWAIT,
		TURTREAL,

		NUM,

	};

	/// <summary>
	/// Both start as TITLE, the enum's zero value, not NONE, until assigned.
	/// </summary>
	public static GlobalParam.STEP nowStep;
	public static GlobalParam.STEP nextStep;

	//0:Japanese 1:English 2:Chinese(R)
	public static int langage;

	// sound
	public static bool audioFlg;

	// status
	public static int playerPartyNum = 6;
	public static int haveGold = 0;
	public static int MissionID;
	public static int developPoint;

	public static bool WindowOpenFlg;


	/// <summary>
	/// Holds one item slot per drop table row, so every distinct drop has one. Column 0 is the
	/// item id and column 1 is the count.
	/// </summary>
	public static int[,] getItemID = new int[GetDoropItem.DropItemData.GetLength(0), 2];//0:itemid 1:number

	public static int allSellGold = 0;
	public static int goldPlus = 0;
	public static bool showEffectFlg = false;

	public static bool mapWindowFlg = false;

	public static int dansionBunasNum;
	public static int areaID;

	public static bool RetrunHomeFlg = false;

	//boss
	public static float EnemyEndPosX = 5.0f;
	public static float PlayerEndPosX = -14.0f;
	public static Vector3 PlayerBossPos = new Vector3(-15.5f, 0.0f,  3.5f);
	public static Vector3 EnemyBossPos;

	public static Vector3 EnemyBossDefaltPos = new Vector3(6.5f, 0.0f, 3.5f);
	public static int playerBossUnitID = 20;

	public static int nowDeveropItemNum;
	public static int countryLevel = 0;
	public static float EXPBunas = 0;
	public static int[] skillPowerBunas;

	public static int storyMissonID;
	public static bool tyutorealFlg = false;
	public static int tyutorealID = 0;

	public static bool StartEventFlg;
	public static int[] instanceTextCount = new int[2];
	public static bool overItemFlg;
	public static bool torejyarNewFlg;



	//**************************************
	//battle
	//**************************************

	public static int nowCost;
	public static int maxCost;

	public static int choiceUnit;

	/// <summary>
	/// These battle arrays, like the ones below, start null and must be allocated before indexing.
	/// </summary>
	public static int[] instanceUnitNum;
	public static int[] baseState;
	public static int killCount;

	public static int rank = 0;

	public static float playerFlontPos = -100f;
	public static int cannonLevel = 0;

	public static int getGold;
	public static int getItemCount = 0;

	public static float[] unitRecoverTime;
	public static float[] addUnitRecoverTime;

	public static float[] addUnitNum;

	public static int dopParUP = 0;

	public static int nowUnitNum;
	public static int maxUnitNum;

	public static bool CallUnitModeFlg;

	public static int nowEnemyNum;
	public static int nowEnemyTotalCost;
	public static int maxEnemyTotalCost;

	//grand postion
	public static Vector3[] defaltGrandPos = new Vector3[2];
}
