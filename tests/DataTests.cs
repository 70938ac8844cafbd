// Game data tables and the saved state, through the game's own readers (issue 3).
using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class DataTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so this reset runs before every test and
		/// none of them sees PlayerPrefs or static fields left by another.
		/// </summary>
		public DataTests()
		{
			HostApp.ResetAll();
		}

		/// <summary>
		/// Joins the IDs of GetState.unitDataList with commas in its current order, such as
		/// "20,1,2"; an empty list gives an empty string.
		/// </summary>
		static string Ids()
		{
			return string.Join(",", GetState.unitDataList.Select(u => u.ID));
		}

		static void Own(params int[] idLevel)
		{
			// Arguments are (ID, level) pairs, so Own(1, 1, 2, 1) owns units 1 and 2 at level 1,
			// and an odd count throws IndexOutOfRangeException. Both item slots are set to -1, so
			// equipment plays no part in the stats or lists checked.
			for (int i = 0; i < idLevel.Length; i += 2)
			{
				PlayerPrefs.SetInt("unitLevel" + idLevel[i], idLevel[i + 1]);
				PlayerPrefs.SetInt("UnitItem" + idLevel[i] + "_0", -1);
				PlayerPrefs.SetInt("UnitItem" + idLevel[i] + "_1", -1);
			}
		}

		[Fact]
		public void EnemyStatsGrowWithTheMissionLevelAndGeneralsOfMissionsZeroAndOneAreWeakened()
		{
			GlobalParam.MissionID = 2;
			// Orc (140 HP, 32 Atk, 5 Def) at mission level 5: +17.5%, truncated; a general of mission 2 alike.
			Assert.Equal(new[] { 164, 37, 5, 28, 22, 0, 0, 10 }, EnemyDataBuilder.BuildEnemyParam(12, 1, false));
			// With true, the general of mission 2 gets the same array as a plain enemy.
			Assert.Equal(new[] { 164, 37, 5, 28, 22, 0, 0, 10 }, EnemyDataBuilder.BuildEnemyParam(12, 1, true));
			// Generals of mission 0 (level 1) at level -2, of mission 1 (level 2) at level -2.
			GlobalParam.MissionID = 0;
			Assert.Equal(new[] { 279, 38, 5 }, EnemyDataBuilder.BuildEnemyParam(30, 1, true).Take(3));
			GlobalParam.MissionID = 1;
			Assert.Equal(new[] { 372, 43, 7 }, EnemyDataBuilder.BuildEnemyParam(31, 1, true).Take(3));
		}

		[Fact]
		public void DropsLandInTheStockAndStack()
		{
			GlobalParam.areaID = 0;
			Random.InitState(3);
			GetDoropItem.BuildList();
			Assert.Equal(13, GetDoropItem.dropItemDataList0.Count);
			for (int i = 0; i < 40; i++)
			{
				// Each draw's return value must leave remainder 1 when divided by 9.
				Assert.Equal(1, GetDoropItem.DropItemCheck() % 9);
			}
			// The column-1 counts must sum to 40, one per draw, and the column-0 IDs must be
			// distinct, so a repeated kind stacks on its row. The range allows at most 13 kinds,
			// the size of the area 0 list.
			int n = GlobalParam.getItemCount;
			Assert.InRange(n, 2, 13);
			Assert.Equal(40, Enumerable.Range(0, n).Sum(i => GlobalParam.getItemID[i, 1]));
			Assert.Equal(n, Enumerable.Range(0, n).Select(i => GlobalParam.getItemID[i, 0]).Distinct().Count());
			// Area 8's list holds 44 items: more than 20 kinds land in the stock.
			GlobalParam.areaID = 8;
			GetDoropItem.BuildList();
			for (int i = 0; i < 300; i++) GetDoropItem.DropItemCheck();
			// 300 draws from area 8's list must leave more than 20 kinds, so the stock is not held
			// to 20 rows.
			Assert.True(GlobalParam.getItemCount > 20);
		}

		[Fact]
		public void DropListTakesNewestRowsUpToBothCaps()
		{
			GlobalParam.areaID = 2;
			GetDoropItem.BuildList();
			List<DropItemDataList> list = GetDoropItem.dropItemDataList0;
			Assert.Equal(30, list.Count);
			Assert.Equal(132, list[0].ID);
			Assert.Equal(15, list.Count(d => d.Par == 50));
			Assert.DoesNotContain(list, d => d.ID % 9 == 1);
		}

		[Fact]
		public void SkillTextDescribesEachUnitsSkillAsTheTableHoldsIt()
		{
			Assert.Equal("敵全体に通常攻撃の1.5倍のダメージを与える", SkillDetealWindow.SkillTextShowJP(0));
			Assert.Equal("Attack damage inflicted on the entire enemy increases by 1.5x.", SkillDetealWindow.SkillTextShowEn(0));
			for (int id = 0; id < UnitData.UnitDatas.GetLength(0); id++)
			{
				int skill = UnitData.UnitDatas[id, 9];
				Assert.Equal(SkillData.SkillTextJp[skill], SkillDetealWindow.SkillTextShowJP(id));
				Assert.Equal(SkillData.SkillTextEn[skill], SkillDetealWindow.SkillTextShowEn(id));
			}
		}

		[Fact]
		public void CloseHidesTheSkillWindow()
		{
			HostApp.Start("Home");
			// Engine.Objects is searched because GameObject.Find returns only active objects. The
			// window is then opened by hand, with WindowOpenFlg set, before the host taps its
			// close button.
			GameObject window = Engine.Objects.First(g => g.name == "SkillDetealWindow");
			window.SetActive(true);
			GlobalParam.WindowOpenFlg = true;
			HostApp.Execute("tap SkillDetealWindow/CloseButton OnClick");
			Assert.False(window.activeSelf);
			Assert.False(GlobalParam.WindowOpenFlg);
		}

		[Fact]
		public void PartyComesBackAndOwnedUnitsAreListed()
		{
			Own(1, 1, 2, 1, 5, 1, 20, 1);
			GetState.SetAdventureMenber(new[] { 1, 2, -1, -1, -1, -1 });
			Assert.Equal(new[] { 1, 2, -1, -1, -1, -1 }, GetState.GetStartMember(6));
			// Units 1, 2, 5 and 20 are owned, and 1 and 2 are in the party. A second argument of 0
			// lists 20 and then the party. A second argument of 1 lists the owned unit outside the
			// party, other than 20. A second argument of 2 lists every owned unit by ascending ID.
			// A first argument of 1 with 2 leaves only 2 and 5.
			GetState.GetUnitData(-1, 0);
			Assert.Equal("20,1,2", Ids());
			GetState.GetUnitData(-1, 1);
			Assert.Equal("5", Ids());
			GetState.GetUnitData(-1, 2);
			Assert.Equal("1,2,5,20", Ids());
			GetState.GetUnitData(1, 2);
			Assert.Equal("2,5", Ids());
		}

		[Fact]
		public void UnitListsSortOnEachColumn()
		{
			// Levels are 0→3, 2→1, 8→2 and 4→5, which gives the level order 4,0,8,2. Each sort
			// runs in place on the order the previous sort left.
			Own(0, 3, 2, 1, 8, 2, 4, 5);
			GetState.GetUnitData(-1, 2);
			var order = new (System.Comparison<UnitDataList> c, string ids)[] {
				(UnitDataList.CompareLVDesc, "4,0,8,2"), (UnitDataList.CompareHPDesc, "8,0,4,2"),
				(UnitDataList.CompareATKDesc, "8,0,2,4"), (UnitDataList.CompareDEFDesc, "8,0,2,4"),
				(UnitDataList.CompareUnitChageTimeAsc, "0,2,4,8"), (UnitDataList.CompareCOSTDesc, "8,4,2,0") };
			foreach (var o in order)
			{
				GetState.unitDataList.Sort(o.c);
				Assert.Equal(o.ids, Ids());
			}
		}

		[Fact]
		public void EquipmentAndStockRoundTrip()
		{
			Own(1, 1);
			GetState.SetItemData(27, 2);
			GetState.SetUnitQuietItem(27, 0, 1);
			Assert.Equal(new[] { 27, -1 }, GetState.GetUnitQuietItem(1));
			Assert.Equal(1, PlayerPrefs.GetInt("HaveItem27"));
			GetState.SetItemData(27, 1);
			GetState.SetUnitQuietItem(-1, 0, 1);
			Assert.Equal(new[] { -1, -1 }, GetState.GetUnitQuietItem(1));
			Assert.Equal(2, PlayerPrefs.GetInt("HaveItem27"));
		}

		[Fact]
		public void EquippedItemsChangeStatsAndCost()
		{
			Own(0, 1);
			// Item 4: Atk +25%; item 18: deploy cost -5%.
			PlayerPrefs.SetInt("UnitItem0_0", 4);
			PlayerPrefs.SetInt("UnitItem0_1", 18);
			Assert.Equal(new[] { 124, 38, 4, 30, 20, 40, 0, 10 }, GetState.GetUnitParam(false, -1, -1, 1, true, 0));
			Assert.Equal(31, GetState.GetUnitParam(false, -1, -1, 1, false, 0)[1]);
			int[] state = GetState.GetUnitStatsu(true, 0);
			Assert.Equal(95, state[7]);
			Assert.Equal(38, state[1]);
		}

		[Fact]
		public void TablesNameOnlyRowsThatExist()
		{
			int units = UnitData.UnitDatas.GetLength(0), items = ItemData.ItemDatas.GetLength(0);
			for (int id = 0; id < units; id++)
			{
				// Column 7 is a ShotAttackDatas row or -1, and -1 is allowed only when column 8 is
				// 0. Columns 13 and 14 are item IDs, 15 is a JobQuiteData row, 16 is a grade from
				// 1 to 5, and the skill in column 9 must name a shot row.
				int shot = UnitData.UnitDatas[id, 7];
				Assert.InRange(shot, -1, ItemData.ShotAttackDatas.GetLength(0) - 1);
				Assert.True(shot != -1 || UnitData.UnitDatas[id, 8] == 0);
				Assert.InRange(UnitData.UnitDatas[id, 13], 0, items - 1);
				Assert.InRange(UnitData.UnitDatas[id, 14], 0, items - 1);
				Assert.InRange(UnitData.UnitDatas[id, 15], 0, UnitData.JobQuiteData.GetLength(0) - 1);
				Assert.InRange(UnitData.UnitDatas[id, 16], 1, 5);
				Assert.InRange(SkillData.SkillDatas[UnitData.UnitDatas[id, 9], 0], 0, ItemData.ShotAttackDatas.GetLength(0) - 1);
			}
			for (int i = 0; i < GetDoropItem.DropItemData.GetLength(0); i++)
			{
				Assert.InRange(GetDoropItem.DropItemData[i, 0], 0, items - 1);
			}
			for (int i = 0; i < items; i++)
			{
				Assert.InRange(ItemData.ItemDatas[i, 3], 0, ItemData.QuiteMarkTestJP.Length - 1);
			}
			foreach (int mark in UnitData.JobQuiteData)
			{
				Assert.InRange(mark, -1, ItemData.QuiteMarkTestJP.Length - 1);
			}
			for (int m = 0; m < MissionData.MissionDatas.GetLength(0); m++)
			{
				// Fortresses used: 2, 3 or 4, the counts ScorpController bounds the battle camera for.
				Assert.InRange(MissionData.MissionDatas[m, 7], 2, 4);
				Assert.InRange(MissionData.MissionDatas[m, 6], 0, units - 1);
				for (int k = 0; k < 6; k++)
				{
					Assert.InRange(MissionData.EnemyEncountData[m, k * 3], -1, units - 1);
				}
				// Pairs are read up to the first -1 unit; those after it go unchecked.
				for (int k = 0; k < 4 && MissionData.FarstEnemyData[m, k * 2] != -1; k++)
				{
					Assert.InRange(MissionData.FarstEnemyData[m, k * 2], 0, units - 1);
					Assert.InRange(MissionData.FarstEnemyData[m, k * 2 + 1], 0, EnemyData.EnemyPosData.GetLength(0) - 1);
				}
			}
			// The last CountryData row's column 2 must equal the last index of UnitNeedEXP.
			Assert.Equal(UnitData.UnitNeedEXP.GetLength(0) - 1, UnitData.CountryData[UnitData.CountryData.GetLength(0) - 1, 2]);
		}
	}
}
