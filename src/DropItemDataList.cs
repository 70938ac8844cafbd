using UnityEngine;

/// <summary>
/// One open row of the drop table: item ID (10000 gold) and its weight.
/// </summary>
public class DropItemDataList {
	public int ID;
	public int Par;

	public DropItemDataList(int id, int par){
		ID = id;
		Par = par;
	}
}
