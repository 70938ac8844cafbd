using UnityEngine;

/// <summary>
/// Mission and area tables. Every member is static; rows are mission IDs except AreaDatas.
/// </summary>
public class MissionData : MonoBehaviour {

	/// <summary>
	/// 0 enemies spawned at the start, 1-4 enemies of waves 1 to 4 (-1 none), 5 enemy spawn
	/// interval in percent, 6 enemy general's unit ID, 7 fortresses used, 8 mission level,
	/// 9/10 unused, 11 time limit in seconds, 12 highest enemy total cost, 13 unused, 14 reward
	/// gold.
	/// </summary>
	public static int[,] MissionDatas = new int[,]
	{
		{2,2,2,-1,-1,150,30,3,1,0,0,180,6,0,100},
		{3,2,3,3,-1,120,31,4,2,0,0,240,8,0,200},
		{3,3,3,3,3,100,32,4,5,0,0,240,10,0,300},
	};

	/// <summary>
	/// One row per area: 1 its first mission, 5 background and ground material number
	/// ("Material/BG_n", "Material/Grand_n"); 0 and 2-4 are read by nothing.
	/// </summary>
	public static int[,] AreaDatas = new int[,]
	{
		{0,0,0,0,0,0},
		{1,2,0,0,0,1},
	};

	/// <summary>
	/// Six encounter slots of three columns: unit ID (-1 empty), unused, spawn limit of the
	/// filler draws (-1 none).
	/// </summary>
	public static int[,] EnemyEncountData = new int[,]
	{
		{10,0,-1, 11,0,-1, -1,0,-1, -1,0,-1, -1,0,-1, -1,0,-1},
		{10,0,-1, 12,0,-1, 13,0,-1, 14,0,3, -1,0,-1, -1,0,-1},
		{12,0,-1, 15,0,-1, 16,0,-1, 18,0,-1, 50,0,3, 19,0,1},
	};

	/// <summary>
	/// Enemies standing on the field at the start: (unit ID, EnemyData.EnemyPosData row) pairs,
	/// the first ID of -1 ends the row.
	/// </summary>
	public static int[,] FarstEnemyData = new int[,]
	{
		{10,0, 10,1, -1,-1, -1,-1},
		{12,0, 11,1, 10,2, -1,-1},
		{15,0, 13,1, 12,2, 16,3},
	};
}
