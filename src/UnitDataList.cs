using UnityEngine;

/// <summary>
/// One owned unit in GetState.unitDataList, with the values the unit lists sort on. Every
/// comparer puts higher values first (deploy time: shorter first) and breaks ties by ID.
/// </summary>
public class UnitDataList {
	public int ID;
	public int LV;
	public int HP;
	public int ATK;
	public int DEF;
	public int UnitChageTime;
	// UnitDatas column 16, the grade, which also counts as the enemy cost.
	public int COST;

	public static int CompareLVDesc(UnitDataList a, UnitDataList b){
		return Desc(a.LV, b.LV, a, b);
	}

	public static int CompareHPDesc(UnitDataList a, UnitDataList b){
		return Desc(a.HP, b.HP, a, b);
	}

	public static int CompareATKDesc(UnitDataList a, UnitDataList b){
		return Desc(a.ATK, b.ATK, a, b);
	}

	public static int CompareDEFDesc(UnitDataList a, UnitDataList b){
		return Desc(a.DEF, b.DEF, a, b);
	}

	public static int CompareUnitChageTimeAsc(UnitDataList a, UnitDataList b){
		return Desc(b.UnitChageTime, a.UnitChageTime, a, b);
	}

	public static int CompareCOSTDesc(UnitDataList a, UnitDataList b){
		return Desc(a.COST, b.COST, a, b);
	}

	static int Desc(int x, int y, UnitDataList a, UnitDataList b){
		if (x != y) {
			return y.CompareTo(x);
		}
		return a.ID.CompareTo(b.ID);
	}
}
