/*
 * Drives the host's Battle scene in xUnit tests and checks the result window, the tutorials and
 * the shots. Each test builds a save in PlayerPrefs through StartBattle, moves simulated time on
 * with Wait and presses buttons with Tap. It then reads the result window's labels, the
 * GlobalParam statics and the saved keys. Battles share host-wide state through HostApp,
 * GlobalParam and PlayerPrefs, so every test starts a fresh battle before it checks anything. The
 * Wait lengths follow the order in which the result window reveals things: the window itself
 * first, then counts, rank and finally points and gold.
 */
using System;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The battle result and the tutorials (issue 6), and the projectiles (issue 5), through the host's Battle scene.</summary>
	public class ResultTests
	{
		// A save with the general and four soldiers (0 1 2 3) in the party, at the given tutorial step.
		static BattleControoler StartBattle(int tyutoreal, int mission = 0, int area = 0, bool cassleDone = true)
		{
			// Runs before any key is written, so each test's save is built on a reset host and not
			// on state left by an earlier test.
			HostApp.ResetAll();
			// The general's unit ID is 20, which is why the loop below seeds ID 20 alongside
			// soldiers 0 to 3.
			PlayerPrefs.SetInt("PlayerUnitID", 20);
			PlayerPrefs.SetInt("CountryLevel", 0);
			PlayerPrefs.SetInt("TrainingTyutorealFlg", tyutoreal);
			// With cassleDone false this key stays unset; the first-battle test relies on that and
			// later checks that the fortress tutorial sets it.
			if (cassleDone) PlayerPrefs.SetInt("TrainingTyutorealFlg_Cassle", 1);
			foreach (int id in new[] { 20, 0, 1, 2, 3 })
			{
				PlayerPrefs.SetInt("unitLevel" + id, 1);
				PlayerPrefs.SetInt("UnitItem" + id + "_0", -1);
				PlayerPrefs.SetInt("UnitItem" + id + "_1", -1);
			}
			// Party slots 0 to 3 hold units 0 to 3, and slots 4 and 5 get -1; for example i = 4
			// gives -1.
			for (int i = 0; i < 6; i++) PlayerPrefs.SetInt("AdventureMenber" + i, i < 4 ? i : -1);
			// Mission and area pass straight through to the scene; the controller is looked up by
			// the GameController tag only after the start.
			HostApp.Start("Battle", null, 1, mission, area);
			return GameObject.FindWithTag("GameController").GetComponent<BattleControoler>();
		}

		static void Wait(float s)
		{
			// Simulated time advances only through the host's "wait" command, with the seconds
			// sent as text.
			HostApp.Execute("wait " + s);
		}

		static void Tap(string obj, string method, int times = 1)
		{
			// Each press is its own "tap" command naming an object and a method; times repeats it
			// to page through tutorial texts.
			for (int i = 0; i < times; i++) HostApp.Execute("tap " + obj + " " + method);
		}

		// A live general of that side.
		static CharacterControoler General(bool player)
		{
			// Returns the first active, living boss of the requested side, or null if none is
			// found, so callers use it only while that general still stands.
			foreach (GameObject go in Engine.Objects)
			{
				CharacterControoler c = go.GetComponent<CharacterControoler>();
				if (go.activeInHierarchy && c != null && c.bossFlg && c.playerFlg == player && !c.deadFlg) return c;
			}
			return null;
		}

		// Kills that side's general once the battle runs, then waits for the result window (3 s later).
		static ResultController EndBattle(bool win)
		{
			// For a win the enemy general falls (player is !win, so false); for a loss it is the
			// player's own.
			Kill(General(!win));
			// The extra half second past the 3 s delay makes sure the result window exists before
			// it is looked up.
			Wait(3.5f);
			return GameObject.Find("ResultWindow").GetComponent<ResultController>();
		}

		// Blows until it falls (a fortress changes hands): a hit's damage is capped, a fortress loses 1 HP a hit.
		static void Kill(CharacterControoler c)
		{
			while (!c.deadFlg) c.SetDamage(40000, null);
		}

		static string Text(string name)
		{
			Transform t = GameObject.Find("ResultWindow").transform.Find(name);
			// A hidden label reads as null, which lets tests check that a count has not been
			// revealed yet.
			return t.gameObject.activeSelf ? t.GetComponent<UILabel>().text : null;
		}

		static string TyutorealText()
		{
			GameObject panel = GameObject.Find("TyutorealPanel");
			// Null when no tutorial panel is on screen.
			return panel == null ? null : panel.GetComponent<TyutorealControoler>().textLabel.text;
		}

		[Fact]
		public void WinCountsUpRatesSavesAndShowsTheDroppedItems()
		{
			// Tutorial step 11 is the one the last-battle tutorial moves on to, so these battles
			// run with no tutorial texts; this one is mission 2 of area 1.
			StartBattle(11, 2, 1);
			Wait(5f);
			// One item 5 already in stock, so the two dropped below make the 3 checked later.
			PlayerPrefs.SetInt("HaveItem5", 1);
			// Each drop row holds an item ID in column 0 and a count in column 1: item 5 twice and
			// item 12 once, with getItemCount saying two rows are used.
			GlobalParam.getItemID[0, 0] = 5;
			GlobalParam.getItemID[0, 1] = 2;
			GlobalParam.getItemID[1, 0] = 12;
			GlobalParam.getItemID[1, 1] = 1;
			GlobalParam.getItemCount = 2;
			Kill(General(false));
			Wait(1f);
			// The general's own gold, then the mission's 300 G.
			int gold = GlobalParam.getGold + 300;
			Wait(2.5f);
			ResultController rc = GameObject.Find("ResultWindow").GetComponent<ResultController>();
			Assert.Equal(1, GlobalParam.killCount);
			// Once the battle ends, the panel holding the unit buttons is hidden.
			Assert.False(GameObject.FindWithTag("GameController").GetComponent<UnitGenerate>().unitButton[0].transform.parent.gameObject.activeSelf);

			// The icons with their counts, and the items in the stock.
			ItemIcon[] icons = rc.ItemGrid.GetComponentsInChildren<ItemIcon>();
			Assert.Equal(2, icons.Length);
			// The first icon is item 5, so its label shows its count of 2 as "x2".
			Assert.Equal("x2", icons[0].getNumLavel.text);
			Assert.Equal("item_" + ItemData.ItemDatas[12, 0], icons[1].itemIconSprite.spriteName);
			Assert.Equal(3, PlayerPrefs.GetInt("HaveItem5"));
			Assert.Equal(1, PlayerPrefs.GetInt("HaveItem12"));
			// The base count is still hidden here; it appears only after the 1.9 s wait below.
			Assert.Null(Text("BaseNumLabel"));

			Wait(1.9f);
			Assert.Equal("勝利", Text("WinLabel"));
			Assert.Equal("0", Text("BaseNumLabel"));
			Assert.Equal("1", Text("DestroyNumLabel"));
			Assert.Equal(GameObject.FindWithTag("GameController").GetComponent<BattleView>().nowtime.ToString("F0"), Text("TimeLimitLabel"));
			// The general of 16 targets, no fortress, time share full, Henry unhurt: (1/16 / 2 + 1) / 2, rank C.
			Wait(1f);
			Assert.Equal("C", Text("RankLabel"));
			Assert.Equal(rc.rankColor[6], rc.rankLabel.gradientTop);
			Wait(5f);
			// Two stars for a first rank C: 20 country points of 30; the rank bonus adds 4/15 of the gold.
			gold += gold * 4 / 15;
			Assert.Equal("20/30", Text("LevelEXPLabel"));
			// The bonus uses integer division: 600 G would gain 600 * 4 / 15 = 160, giving "760G".
			Assert.Equal(gold + "G", Text("GetGoldLabel"));
			Assert.Equal(2, PlayerPrefs.GetInt("ClearMissionRank2"));
			Assert.Equal(20, PlayerPrefs.GetInt("CountryEXP"));
			Assert.Equal(gold, PlayerPrefs.GetInt("HaveGold"));
			// Clearing mission 2 of area 1 records 2 for that area and sets the next event to 1,
			// unlike the area-opening test, where no event ID is saved.
			Assert.Equal(2, PlayerPrefs.GetInt("ClearDansion1"));
			Assert.Equal(1, PlayerPrefs.GetInt("NextEventID"));

			// The second icon, pressed by its place among the same-named icons, opens the item's detail window;
			// CloseItemWindow closes it.
			Tap("ItemIcon(Clone)[1]", "ShowItemPlate");
			GameObject detail = GameObject.Find("ItemDetealWindow");
			Assert.Equal(ItemData.ItemNameJp[12], detail.GetComponent<ItemPlate>().nameLabel.text);
			Assert.Equal(ItemData.QuiteMarkTestJP[ItemData.ItemDatas[12, 3]], detail.GetComponent<ItemPlate>().categoryLabel.text);
			Tap("ResultWindow", "CloseItemWindow");
			Assert.Null(GameObject.Find("ItemDetealWindow"));
			Assert.False(GlobalParam.WindowOpenFlg);
		}

		[Fact]
		public void TimeOverIsADefeatWithHalfTheGoldAndAHintHalfTheTime()
		{
			BattleControoler bc = StartBattle(11);
			// One loss already counted, so this time-over makes it the second in a row.
			PlayerPrefs.SetInt("LoseCount", 1);
			Wait(5f);
			// Setting 179.5 s leaves the 0.5 s wait to carry the clock to 180 s, at which the step
			// has turned to TIMEOVER.
			bc.battleView.nowtime = 179.5f;
			Wait(0.5f);
			Assert.Equal(GlobalParam.STEP.TIMEOVER, GlobalParam.nowStep);
			// Gold of the kills so far, half of the mission's 100 G, then the rank-1 bonus of 1/15.
			int gold = GlobalParam.getGold + 50;
			// Worked example: 70 G of kills plus 50 is 120, and 120 / 15 adds 8, so 128 G.
			gold += gold / 15;
			Wait(3.5f);
			ResultController rc = GameObject.Find("ResultWindow").GetComponent<ResultController>();
			Assert.Equal("敗北", Text("WinLabel"));
			Assert.Equal("-", Text("RankLabel"));
			Assert.Equal(rc.loseColor[1], rc.winSprite[2].color);
			Wait(8f);
			Assert.Equal(gold + "G", Text("GetGoldLabel"));
			// A defeat stores no clear rank for mission 0.
			Assert.Equal(0, PlayerPrefs.GetInt("ClearMissionRank0"));
			// The second loss in a row: the hint shows on a coin toss, and showing it clears the count.
			bool hint = Text("HintText") != null;
			// Shown, the hint clears the count to 0; not shown, the count rises to 2.
			Assert.Equal(hint ? 0 : 2, PlayerPrefs.GetInt("LoseCount"));
		}

		[Fact]
		public void CloseResultWindowOnceSavedFadesOutToHome()
		{
			StartBattle(11);
			Wait(5f);
			EndBattle(false);
			// The first close comes before the window is ready and does nothing; after 2.5 s more
			// a second close starts the black fade, and 1 s later Home is loaded.
			Tap("ResultWindow", "CloseResultWindow");
			Assert.Null(GameObject.Find("ResultWindow/BlackEff"));
			Wait(2.5f);
			Tap("ResultWindow", "CloseResultWindow");
			Assert.NotNull(GameObject.Find("ResultWindow/BlackEff"));
			Wait(1f);
			Assert.Equal("Home", Application.loadedLevelName);
			Assert.Null(GameObject.Find("ResultWindow"));
		}

		[Fact]
		public void FirstBattleTeachesBasicsFortressAndVictory()
		{
			StartBattle(1, cassleDone: false);
			Wait(5f);
			Assert.Equal(TyutorealData.eventTextJp[4, 0], TyutorealText());
			Assert.Equal(GlobalParam.STEP.BATTLESTANDY, GlobalParam.nowStep);
			// Seven presses move the text from event 4 to event 11; the next one closes the
			// tutorial camera and saves step 2.
			Tap("TyutorealPanel", "NextText", 7);
			Assert.Equal(TyutorealData.eventTextJp[11, 0], TyutorealText());
			Tap("TyutorealPanel", "NextText");
			Assert.Null(GameObject.Find("TyutorealCamera"));
			Assert.Equal(2, PlayerPrefs.GetInt("TrainingTyutorealFlg"));
			Wait(4f);
			Assert.Equal(GlobalParam.STEP.BATTLE, GlobalParam.nowStep);

			GameObject fort = GameObject.FindWithTag("GameController").GetComponent<BattleControoler>().baseObj[0];
			Kill(fort.GetComponent<CharacterControoler>());
			// While the fortress tutorial shows event 12, time stands still; five presses finish
			// it and time runs again.
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(TyutorealData.eventTextJp[12, 0], TyutorealText());
			Tap("TyutorealPanel", "NextText", 5);
			Assert.Equal(1f, Time.timeScale);
			Assert.True(PlayerPrefs.HasKey("TrainingTyutorealFlg_Cassle"));
			// The fortress tutorial leaves the step at 2; the win below moves it to 4.
			Assert.Equal(2, PlayerPrefs.GetInt("TrainingTyutorealFlg"));

			EndBattle(true);
			Wait(6f);
			Assert.Equal(TyutorealData.eventTextJp[17, 0], TyutorealText());
			Assert.Equal(4, PlayerPrefs.GetInt("TrainingTyutorealFlg"));
			// The result window waits for the tutorial.
			Tap("ResultWindow", "CloseResultWindow");
			Assert.Null(GameObject.Find("ResultWindow/BlackEff"));
			Tap("TyutorealPanel", "NextText", 5);
			// The tutorial has to finish before the close below can start the fade.
			Assert.False(GlobalParam.tyutorealFlg || GlobalParam.WindowOpenFlg);
			Tap("ResultWindow", "CloseResultWindow");
			Assert.NotNull(GameObject.Find("ResultWindow/BlackEff"));
		}

		[Fact]
		public void ReinforcementTutorialsLeadThroughTheFirstPlacement()
		{
			BattleControoler bc = StartBattle(4);
			Wait(2f);
			// Two seconds into the battle at step 4, the saved step is already 6 and event 34 is
			// showing.
			Assert.Equal(6, PlayerPrefs.GetInt("TrainingTyutorealFlg"));
			Assert.Equal(TyutorealData.eventTextJp[34, 0], TyutorealText());
			Tap("TyutorealPanel", "NextText", 2);
			Assert.Equal(7, PlayerPrefs.GetInt("TrainingTyutorealFlg"));
			Wait(4f);
			Tap("GameController", "CallAddUnit");
			Assert.Equal(TyutorealData.eventTextJp[36, 0], TyutorealText());
			Tap("TyutorealPanel", "NextText", 5);
			Assert.Equal(8, PlayerPrefs.GetInt("TrainingTyutorealFlg"));
			// Hands 0 and 2 point the way while hand 3 stays hidden; the placement click then
			// hides hand 0.
			Assert.True(bc.unitGenerate.tyutorealHand[0].activeSelf && bc.unitGenerate.tyutorealHand[2].activeSelf);
			Assert.False(bc.unitGenerate.tyutorealHand[3].activeSelf);

			// A click at screen point (480, 200) places the first unit and brings up event 41.
			HostApp.Execute("click 480 200");
			Assert.Equal(1, GlobalParam.nowUnitNum);
			Assert.Equal(TyutorealData.eventTextJp[41, 0], TyutorealText());
			Assert.False(bc.unitGenerate.tyutorealHand[0].activeSelf);
			Tap("TyutorealPanel", "NextText", 4);
			Assert.Equal(9, PlayerPrefs.GetInt("TrainingTyutorealFlg"));
			// A second call after the placement tutorial neither enters call mode nor stops time.
			Tap("GameController", "CallAddUnit");
			Assert.False(GlobalParam.CallUnitModeFlg);
			Assert.Equal(1f, Time.timeScale);

			EndBattle(true);
			Wait(6f);
			Assert.Equal(TyutorealData.eventTextJp[45, 0], TyutorealText());
			Assert.Equal(10, PlayerPrefs.GetInt("TrainingTyutorealFlg"));
		}

		[Fact]
		public void LastBattleTutorialOpensTheBattleAndMovesTheStepOn()
		{
			StartBattle(10);
			Wait(2f);
			Assert.Equal(TyutorealData.eventTextJp[48, 0], TyutorealText());
			// Twelve presses move from event 48 to event 60; one more ends the tutorial and saves
			// step 11.
			Tap("TyutorealPanel", "NextText", 12);
			Assert.Equal(TyutorealData.eventTextJp[60, 0], TyutorealText());
			Tap("TyutorealPanel", "NextText");
			Assert.Equal(11, PlayerPrefs.GetInt("TrainingTyutorealFlg"));
			Wait(4f);
			Assert.Equal(GlobalParam.STEP.BATTLE, GlobalParam.nowStep);
		}

		[Fact]
		public void FullScoreIsRankSAndItsStarsLevelTheCountryUp()
		{
			StartBattle(11);
			PlayerPrefs.SetInt("CountryEXP", 100);
			Wait(5f);
			Kill(General(false));
			// Runs one frame between the general's fall and the overrides below.
			Engine.Frame();
			// Kills reach the mission's summed targets (1 + 2 + 2 + 2), every fortress held, the general unhurt.
			GlobalParam.killCount = 7;
			for (int i = 0; i < GlobalParam.baseState.Length; i++) GlobalParam.baseState[i] = 1;
			Wait(3.5f);
			ResultController rc = GameObject.Find("ResultWindow").GetComponent<ResultController>();
			Wait(9f);
			Assert.Equal("S", Text("RankLabel"));
			Assert.Equal(rc.rankColor[0], rc.rankLabel.gradientTop);
			// Five stars: 100 + 50 points pass level 1's 30 and level 2's 80, leaving 40 of level 3's 150.
			Assert.Equal("Lv.3", Text("LevelLabel"));
			Assert.Equal("40/150", Text("LevelEXPLabel"));
			// The saved level is one less than the shown "Lv.3", and the level-up flag is raised
			// for later.
			Assert.Equal(2, PlayerPrefs.GetInt("CountryLevel"));
			Assert.Equal(1, PlayerPrefs.GetInt("countryLevelUpFlg"));
			Assert.Equal(40, PlayerPrefs.GetInt("CountryEXP"));
		}

		[Fact]
		public void NoBetterThanTheBestRankGivesNoStarsAndKeepsTheBest()
		{
			StartBattle(11);
			// With rank 3 already stored, this battle's C leaves the stored rank and the 5 country
			// points as they were.
			PlayerPrefs.SetInt("ClearMissionRank0", 3);
			PlayerPrefs.SetInt("CountryEXP", 5);
			Wait(5f);
			EndBattle(true);
			Wait(8f);
			Assert.Equal("C", Text("RankLabel"));
			Assert.Equal(3, PlayerPrefs.GetInt("ClearMissionRank0"));
			Assert.Equal(5, PlayerPrefs.GetInt("CountryEXP"));
			Assert.Equal("5/30", Text("LevelEXPLabel"));
			// The 5 points show up in developPoint as well.
			Assert.Equal(5, GlobalParam.developPoint);
		}

		[Fact]
		public void ClearingAnAreasLastMissionOpensTheNextArea()
		{
			// Mission 1 of area 0 opens the next area instead of saving an event ID.
			StartBattle(11, 1, 0);
			Wait(5f);
			EndBattle(true);
			Wait(8f);
			Assert.Equal(1, PlayerPrefs.GetInt("ClearDansion0"));
			Assert.Equal(1, PlayerPrefs.GetInt("OpenDansion"));
			Assert.False(PlayerPrefs.HasKey("NextEventID"));
		}

		// A player shot fired 3 units short of the foremost enemy soldier, toward it.
		static ShotAttacks Fire(int shotID, out CharacterControoler target)
		{
			// Every shot test begins its own step-11 battle through this helper.
			StartBattle(11);
			Wait(5f);
			target = null;
			foreach (GameObject go in Engine.Objects)
			{
				CharacterControoler c = go.GetComponent<CharacterControoler>();
				// Keeps the active enemy that is not a fortress and has the smallest x, the
				// foremost one.
				if (go.activeInHierarchy && c != null && !c.playerFlg && !c.baseFlg && (target == null || go.transform.position.x < target.transform.position.x)) target = c;
			}
			CharacterControoler henry = General(true);
			Vector3 at = target.transform.position - new Vector3(3f, 0f, 0f);
			GameObject shot = UnityEngine.Object.Instantiate(henry.shotObj, at, Quaternion.identity);
			ShotAttacks s = shot.GetComponent<ShotAttacks>();
			// These fields are set before any Wait lets the shot move, so its first update already
			// has its side, shooter and ID.
			s.playerFlg = true;
			s.charaControoler = henry;
			s.shotID = shotID;
			return s;
		}

		[Fact]
		public void AShotHitsTheFirstFoeWithItsShootersAttackAndEnds()
		{
			CharacterControoler target;
			ShotAttacks shot = Fire(7, out target);
			int hp = target.HP;
			Wait(1f);
			// A destroyed Unity object compares equal to null, which is how the end of shot 7
			// shows.
			Assert.True(shot == null);
			// The loss equals exactly the damage the target works out from the shooter's attack.
			Assert.Equal(hp - target.GetDamageNum(General(true).GetAtk()), target.HP);
		}

		[Fact]
		public void APiercingShotFliesOnThroughItsTarget()
		{
			CharacterControoler target;
			ShotAttacks shot = Fire(3, out target);
			int hp = target.HP;
			Wait(1f);
			Assert.True(shot != null);
			Assert.True(target.HP < hp);
			// After hitting, the piercing shot is still alive and beyond the target on x.
			Assert.True(shot.transform.position.x > target.transform.position.x);
		}

		[Fact]
		public void AnAreaShotLeavesAWideRangeAttackWhereItHits()
		{
			CharacterControoler target;
			ShotAttacks shot = Fire(6, out target);
			int hp = target.HP;
			Wait(1f);
			Assert.True(shot == null);
			// The area shot is gone but leaves a WideRangeAttack clone where it hit.
			Assert.NotNull(GameObject.Find("WideRangeAttack(Clone)"));
			Assert.True(target.HP < hp);
		}
	}
}
