using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's saved units, party and items, kept in PlayerPrefs. A unit is owned when its
/// "unitLevel"+ID is above 0. Its two equipment slots are "UnitItem"+ID+"_0"/"_1" (-1 empty; an
/// unset key reads 0, as in UnitGenerate). The party slots are "AdventureMenber"+slot (-1 or
/// unset: empty) and the item stock is "HaveItem"+itemID.
/// </summary>
public static class GetState {

	public static List<UnitDataList> unitDataList = new List<UnitDataList>();

	public static int[] GetStartMember(int num){
		int[] member = new int[num];
		for (int i = 0; i < num; i++) {
			member[i] = -1;
			if (PlayerPrefs.HasKey("AdventureMenber" + i)) {
				member[i] = PlayerPrefs.GetInt("AdventureMenber" + i);
			}
		}
		return member;
	}

	public static void SetAdventureMenber(int[] member){
		for (int i = 0; i < member.Length; i++) {
			PlayerPrefs.SetInt("AdventureMenber" + i, member[i]);
		}
	}

	/// <summary>
	/// Fills unitDataList. type 0: the general (the list's first entry, so that entry i is party
	/// slot i-1) and the party; 1: owned units neither in the party nor the general; 2: every
	/// owned unit. filter -1 keeps all, 0 only units that close in (UnitDatas column 8 is 0),
	/// 1 only standing shooters.
	/// </summary>
	public static void GetUnitData(int filter, int type){
		unitDataList.Clear();
		List<int> party = new List<int>(GetStartMember(GlobalParam.playerPartyNum));
		if (type == 0) {
			AddUnit(GlobalParam.playerBossUnitID);
			foreach (int id in party) {
				if (id != -1 && FilterCheck(filter, id)) {
					AddUnit(id);
				}
			}
			return;
		}
		for (int id = 0; id < UnitData.UnitDatas.GetLength(0); id++) {
			if (PlayerPrefs.GetInt("unitLevel" + id) <= 0 || !FilterCheck(filter, id)) {
				continue;
			}
			if (type == 1 && (party.Contains(id) || id == GlobalParam.playerBossUnitID)) {
				continue;
			}
			AddUnit(id);
		}
	}

	static bool FilterCheck(int filter, int id){
		return filter == -1 || (filter == 0) == (UnitData.UnitDatas[id, 8] == 0);
	}

	static void AddUnit(int id){
		int[] state = GetUnitStatsu(true, id);
		UnitDataList data = new UnitDataList();
		data.ID = id;
		data.LV = PlayerPrefs.GetInt("unitLevel" + id);
		data.HP = state[0];
		data.ATK = state[1];
		data.DEF = state[2];
		data.UnitChageTime = state[5];
		data.COST = UnitData.UnitDatas[id, 16];
		unitDataList.Add(data);
	}

	/// <summary>
	/// The unit at its saved level, as the detail window and plates show it: 0 HP, 1 Atk, 2 Def,
	/// 3 move speed, 4 attack interval, 5 deploy time in tenths (-1 none), 6 skill ID, 7 SP cost
	/// (with the deploy-cost items, as UnitGenerate charges it before chains).
	/// </summary>
	public static int[] GetUnitStatsu(bool itemFlg, int unitID){
		int[] state = GetUnitParam(false, -1, -1, PlayerPrefs.GetInt("unitLevel" + unitID), itemFlg, unitID);
		int cost = UnitData.UnitDatas[unitID, 6];
		int costPar = 0;
		if (itemFlg) {
			foreach (int item in GetUnitQuietItem(unitID)) {
				if (item != -1 && ItemData.ItemDatas[item, 8] == 4) {
					costPar += ItemData.ItemDatas[item, 9];
				}
			}
		}
		state[7] = cost + (int)(cost * costPar / 100f);
		return state;
	}

	/// <summary>
	/// Battle stats of a player unit at the given level, laid out like
	/// EnemyDataBuilder.BuildEnemyParam: HP, Atk and Def grow 3.5% a level, then the items
	/// equipped (when itemFlg) add their percent (effect 0 HP, 1 Atk, 2 Def, 3 move speed).
	/// 3 move speed, 4 attack interval, 5 deploy time, 6 skill ID, 7 skill chance in percent.
	/// The caller passes false, -1, -1 for the first three; nothing reads them.
	/// </summary>
	public static int[] GetUnitParam(bool enemyFlg, int groupID, int rank, int level, bool itemFlg, int unitID){
		int[] param = new int[8];
		for (int i = 0; i < 3; i++) {
			param[i] = UnitData.UnitDatas[unitID, i + 1] + (int)(UnitData.UnitDatas[unitID, i + 1] * level * 0.035f);
		}
		param[3] = UnitData.UnitDatas[unitID, 5];
		param[4] = UnitData.UnitDatas[unitID, 4];
		param[5] = UnitData.UnitDatas[unitID, 11];
		param[6] = UnitData.UnitDatas[unitID, 9];
		param[7] = UnitData.UnitDatas[unitID, 10];
		if (itemFlg) {
			foreach (int item in GetUnitQuietItem(unitID)) {
				if (item != -1 && ItemData.ItemDatas[item, 8] < 4) {
					int type = ItemData.ItemDatas[item, 8];
					param[type] += (int)(param[type] * ItemData.ItemDatas[item, 9] / 100f);
				}
			}
		}
		return param;
	}

	public static int[] GetUnitQuietItem(int unitID){
		int[] item = new int[2];
		for (int i = 0; i < item.Length; i++) {
			item[i] = PlayerPrefs.GetInt("UnitItem" + unitID + "_" + i);
		}
		return item;
	}

	/// <summary>
	/// Puts itemID (-1: nothing) in the slot; an equipped item comes out of the stock if any is
	/// held (the caller has already put the slot's old item back).
	/// </summary>
	public static void SetUnitQuietItem(int itemID, int slot, int unitID){
		PlayerPrefs.SetInt("UnitItem" + unitID + "_" + slot, itemID);
		if (itemID != -1 && GetItemData(itemID) > 0) {
			SetItemData(itemID, -1);
		}
	}

	public static int GetItemData(int itemID){
		return PlayerPrefs.GetInt("HaveItem" + itemID);
	}

	public static void SetItemData(int itemID, int count){
		PlayerPrefs.SetInt("HaveItem" + itemID, PlayerPrefs.GetInt("HaveItem" + itemID) + count);
	}
}
