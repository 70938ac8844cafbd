using UnityEngine;

/// <summary>
/// Enemy placement tables. Every member is static.
/// </summary>
public class EnemyData : MonoBehaviour {

	/// <summary>
	/// Per mission, encounter weights out of 10000 for each of the six slots (read only by the
	/// uncalled EnemyDataBuilder.EnemyChoice).
	/// </summary>
	public static int[,] EnemyEncountData = new int[,]
	{
		{5000,5000,0,0,0,0},
		{4000,3000,2000,1000,0,0},
		{3000,2000,2000,1500,1000,500},
	};

	/// <summary>
	/// Start positions of the pre-placed enemies: 0 x (for four fortresses; moved 5 per
	/// fortress fewer or more), 1 z.
	/// </summary>
	public static float[,] EnemyPosData = new float[,]
	{
		{0f, 2f},
		{1f, 4f},
		{3f, 1.5f},
		{4f, 3.5f},
	};
}
