/*
 * Plays the Home scene through the host the way a player would. StartHome writes a save into
 * PlayerPrefs and starts the scene. Host "tap", "drag" and "wait" commands, and SendMessage on
 * list plates, then drive hiring, ads, formation, unit details, equipment, training, the item
 * collection and help. Results are read from which objects are active, label texts, GlobalParam
 * and the saved PlayerPrefs keys. Plates are found by their English unit name, so every test
 * depends on StartHome switching the language to English.
 */
using System;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The Home scene's jobs (issue 7 and the help screen of issue 4), each through the host's scene.</summary>
	public class HomeTests
	{
		// A save with gold and owned units at level 1 with their default items (party: the given ids), in English.
		static void StartHome(int gold, int[] owned, int[] party = null, int country = 0)
		{
			// ResetAll runs first so no key from another test remains, and the save is written
			// before Start because the scene reads gold and the party when it starts.
			HostApp.ResetAll();
			PlayerPrefs.SetInt("HaveGold", gold);
			PlayerPrefs.SetInt("CountryLevel", country);
			// Unit 20 is owned as the player's unit at level 1 but is not counted in nowUnitNum.
			// Each owned unit gets its default items from columns 13 and 14.
			PlayerPrefs.SetInt("PlayerUnitID", 20);
			PlayerPrefs.SetInt("unitLevel20", 1);
			PlayerPrefs.SetInt("TrainingTyutorealFlg", 9);
			foreach (int id in owned)
			{
				PlayerPrefs.SetInt("unitLevel" + id, 1);
				PlayerPrefs.SetInt("UnitItem" + id + "_0", UnitData.UnitDatas[id, 13]);
				PlayerPrefs.SetInt("UnitItem" + id + "_1", UnitData.UnitDatas[id, 14]);
			}
			PlayerPrefs.SetInt("nowUnitNum", owned.Length);
			if (party != null)
				for (int i = 0; i < 6; i++) PlayerPrefs.SetInt("AdventureMenber" + i, i < party.Length ? party[i] : -1);
			HostApp.Start("Home", null, 1);
			// The language is set after Start and before a 0.1-second wait, so the texts drawn
			// from then on are English, which the assertions and Plate rely on.
			GlobalParam.langage = 1;
			Run("wait 0.1");
		}

		static string Run(params string[] lines)
		{
			string s = "";
			// The output of each command is appended, so "show" text can be searched afterwards.
			foreach (string l in lines) s += HostApp.Execute(l);
			return s;
		}

		static bool Active(string name)
		{
			// GameObject.Find returns only active objects, so this doubles as a visibility check.
			return GameObject.Find(name) != null;
		}

		// A child by path under an active object.
		static GameObject Child(string parent, string path)
		{
			Transform t = GameObject.Find(parent).transform;
			// Transform.Find also reaches inactive children, which lets tests read a hidden
			// button's activeSelf; a missing step throws NullReferenceException.
			foreach (string n in path.Split('/')) t = t.Find(n);
			return t.gameObject;
		}

		// A label's full text (a typing label is finished first).
		static string Label(string parent, string path)
		{
			GameObject go = Child(parent, path);
			TypewriterEffect typing = go.GetComponent<TypewriterEffect>();
			if (typing != null) typing.Finish();
			return go.GetComponent<UILabel>().text;
		}

		// The plate of a unit in a list grid ("MenberGrid" or "UnitGrid").
		static UnitPlate Plate(string grid, int unitID)
		{
			foreach (UnitPlate p in GameObject.Find(grid).GetComponentsInChildren<UnitPlate>())
				if (p.nameText.text == UnitData.UnitNameEn[unitID]) return p;
			return null;
		}

		static int PlateCount(string grid)
		{
			return GameObject.Find(grid).GetComponentsInChildren<UnitPlate>().Length;
		}

		// A press on a button bound to a component that has no unique name (list plates).
		static void Press(Component c, string method)
		{
			c.gameObject.SendMessage(method);
			// One frame after the message lets the handler's changes land before the next
			// assertion.
			Engine.Frame();
		}

		// ---- jobs ----

		[Fact]
		public void Town_LoadsGold_DragScrollsWithinBounds_SoldiersWander()
		{
			StartHome(1234, new[] { 0 });
			Assert.Equal(1234, GlobalParam.haveGold);

			Transform cam = Camera.main.transform;
			float x = cam.position.x;
			Run("drag 20 0");
			// A 20-pixel drag moves the camera 20 × 0.1 × 0.05 = 0.1 units, and an extreme drag
			// stops at x = 4 and y = 4.
			Assert.Equal(x + 20 * 0.1f * 0.05f, cam.position.x, 3);
			Run("drag 100000 -100000");
			Assert.Equal(4f, cam.position.x, 3);
			Assert.Equal(4f, cam.position.y, 3);
			// Not while a window holds the map (mapWindowFlg).
			Run("tap Home ShowVisitUnit 5", "drag -100 0");
			Assert.Equal(4f, cam.position.x, 3);
			// After the window closes, mapWindowFlg clears only once the 0.2-second wait has
			// passed; -100 pixels then moves 100 × 0.1 × 0.05 = 0.5, from 4 to 3.5.
			Run("tap Home CloseSrchWindow", "wait 0.2", "drag -100 0");
			Assert.Equal(3.5f, cam.position.x, 3);

			GameObject visitor = GameObject.Find("Visitor");
			float z = visitor.transform.position.z;
			Assert.InRange(z, 17f, 21f);
			// The HP bar's depth follows the soldier's depth (DespChenger).
			Assert.Equal(-(int)(z * 10f), GameObject.Find("VisitorHPBar").GetComponent<UISlider>().GetComponentInChildren<UISprite>().depth);

			Animator anim = visitor.GetComponent<Animator>();
			bool rested = false, turned = false, walkedAgain = false;
			float sign = Mathf.Sign(visitor.transform.localScale.x);
			// Up to 240 half-second waits give the visitor two minutes to rest in Idle, walk again
			// and turn, which shows as a flip in the sign of its x scale. It must stay within x
			// ±6.1 throughout.
			for (int i = 0; i < 240 && !(walkedAgain && turned); i++)
			{
				Run("wait 0.5");
				Assert.InRange(visitor.transform.position.x, -6.1f, 6.1f);
				if (anim.CurrentState == "Idle") rested = true;
				else if (rested) walkedAgain = true;
				if (Mathf.Sign(visitor.transform.localScale.x) != sign) turned = true;
			}
			Assert.True(rested && walkedAgain && turned);
		}

		[Fact]
		public void Hire_PaysGold_GivesUnitLevel1AndItems_ShowsMessage_ClosesBackToMap()
		{
			StartHome(1000, new[] { 0, 1 });
			// The visitor of this save is unit 5, and its price grows by 20 per grade step: a
			// grade of 3 would give 80 + 60 + 50 = 190.
			int need = 2 * 40 + UnitData.UnitDatas[5, 16] * 10 * 2 + 50;

			// Tapping the visitor opens the hire screen in its place.
			Run("tap Visitor OnClick");
			Assert.True(Active("UnitDetealButton") && Active("HireButton"));
			Assert.False(Active("HomeButtons") || Active("Visitor") || Active("UnitIconPanel"));
			Assert.True(GlobalParam.mapWindowFlg);

			Run("tap UnitDetealButton OnClick");
			Assert.Equal("1", Label("UnitDetealWindow", "Level"));
			Assert.Equal(UnitData.UnitNameEn[5], Label("UnitDetealWindow", "Name"));
			Assert.Contains(ItemData.ItemNameEn[UnitData.UnitDatas[5, 13]], Label("UnitDetealWindow", "Item0"));
			Assert.Contains(ItemData.ItemNameEn[UnitData.UnitDatas[5, 14]], Label("UnitDetealWindow", "Item1"));

			Run("tap HireButton OnClick");
			// Hiring saves the gold, level 1 and the default items at once, and nowUnitNum goes
			// from 2 to 3.
			Assert.Equal(1000 - need, GlobalParam.haveGold);
			Assert.Equal(1000 - need, PlayerPrefs.GetInt("HaveGold"));
			Assert.Equal(1, PlayerPrefs.GetInt("unitLevel5"));
			Assert.Equal(UnitData.UnitDatas[5, 13], PlayerPrefs.GetInt("UnitItem5_0"));
			Assert.Equal(3, PlayerPrefs.GetInt("nowUnitNum"));
			Assert.False(Active("UnitDetealWindow"));
			Assert.Equal(UnitData.UnitNameEn[5] + "\njoined!", Label("GetEffect", "Label"));

			Run("wait 1.6");
			Assert.False(Active("GetEffect"));
			Assert.Equal("A new soldier has joined you!", Label("JugeButton", "Text"));
			Assert.True(Child("JugeButton", "CloseButton").activeSelf && !Child("JugeButton", "YesButton").activeSelf);

			Run("tap JugeButton CloseButton");
			Assert.True(Active("HomeButtons") && Active("Visitor") && Active("UnitIconPanel"));
			Assert.False(Active("JugeButton") || Active("UnitDetealButton") || Active("HireButton"));
			// The map is back at once, but mapWindowFlg clears only after a short delay.
			Assert.True(GlobalParam.mapWindowFlg);
			Run("wait 0.2");
			Assert.False(GlobalParam.mapWindowFlg);
		}

		[Fact]
		public void Hire_WithoutEnoughGold_SaysSoAndChangesNothing()
		{
			StartHome(49, new int[0]);
			Run("tap Visitor OnClick", "tap HireButton OnClick");
			Assert.Equal("You don't have enough gold to hire this unit.", Label("JugeButton", "Text"));
			Assert.Equal(49, GlobalParam.haveGold);
			Assert.Equal(0, PlayerPrefs.GetInt("unitLevel5"));
		}

		[Fact]
		public void Ads_EverySixthStartAsksInterstitial_BannerShown()
		{
			HostApp.ResetAll();
			// ADCount counts starts. From 4 the next start makes it 5 without an interstitial, and
			// the one after wraps it to 0 and requests one, so one start in six asks. The static
			// request counter is compared with its value before this test.
			PlayerPrefs.SetInt("ADCount", 4);
			int before = GoogleMobileAd.InterstitialRequests;
			HostApp.Start("Home");
			Assert.Equal(5, PlayerPrefs.GetInt("ADCount"));
			Assert.Equal(before, GoogleMobileAd.InterstitialRequests);
			Assert.True(GoogleMobileAd.IsInited);
			Assert.True(GameObject.Find("ADController").GetComponent<GoogleMobileAdBanner>().shown);
			HostApp.Start("Home");
			Assert.Equal(0, PlayerPrefs.GetInt("ADCount"));
			Assert.Equal(before + 1, GoogleMobileAd.InterstitialRequests);
		}

		[Fact]
		public void AdBonus_NoVideo_ShowsFailureWindow_CloseFreesMap()
		{
			// At country level 2 the offer reads 3000 + 400 = 3400G. With no video result set, the
			// button opens AdDefeatWindow, which holds the map until CloseAdDefeatWindow.
			StartHome(0, new int[0], null, 2);
			Run("tap AdButton OnClick");
			Assert.Contains((3 * 1000 + 4 * 100) + "G", Label("ArratWindow", "Text"));
			Assert.True(GlobalParam.WindowOpenFlg);

			Run("tap ArratWindow Button");
			Assert.True(Active("AdDefeatWindow"));
			Assert.True(GlobalParam.mapWindowFlg);
			Assert.Equal(0, GlobalParam.haveGold);
			Run("tap ADController CloseAdDefeatWindow");
			Assert.False(Active("AdDefeatWindow") || GlobalParam.mapWindowFlg);
		}

		[Fact]
		public void AdBonus_WatchedVideo_AddsAndSavesGold_ClosesWindow()
		{
			StartHome(100, new int[0], null, 1);
			Run("tap AdButton OnClick");
			// SetVideo picks what the next video reports. Finished at country level 1 adds 2100 to
			// the 100 held, saves it, stores AdButtonTime and removes the ad button.
			Advertisement.SetVideo(ShowResult.Finished);
			Run("tap ArratWindow Button");
			Assert.Equal(100 + 2000 + 100, GlobalParam.haveGold);
			Assert.Equal(2200, PlayerPrefs.GetInt("HaveGold"));
			Assert.True(PlayerPrefs.HasKey("AdButtonTime"));
			Assert.False(Active("ArratWindow") || Active("AdButton"));
			Assert.False(GlobalParam.WindowOpenFlg);
		}

		[Fact]
		public void AdBonus_VideoClosedEarly_ClosesWindowWithoutGold_AndAsksOnlyOnce()
		{
			StartHome(100, new int[0]);
			Run("tap AdButton OnClick");
			// Skipped closes the window and pays nothing.
			Advertisement.SetVideo(ShowResult.Skipped);
			Run("tap ArratWindow Button");
			Assert.Equal(100, GlobalParam.haveGold);
			Assert.False(Active("ArratWindow"));
			// The controller asks for a video once; a second window gets no answer.
			Run("tap UnitWindow ShowArrartWindow 0", "tap ArratWindow Button");
			Assert.False(Active("AdDefeatWindow"));
			Assert.True(Active("ArratWindow"));
		}

		[Fact]
		public void TwitterBonus_CloseHidesItsButtonAndSavesFlag_HiddenAfterRestart()
		{
			StartHome(0, new int[0]);
			// Closing the bonus window saves TwitterButton = 1. The restart below skips ResetAll,
			// so that save carries over.
			Run("tap TwitterButton OnClick");
			Assert.Contains("Tweet on Twitter and earn 5000G!", Label("ArratWindow", "Text"));
			Run("tap ArratWindow CloseWindow");
			Assert.False(Active("TwitterButton") || Active("ArratWindow"));
			Assert.True(Active("AdButton"));
			Assert.Equal(1, PlayerPrefs.GetInt("TwitterButton"));
			// The flag is read back at the next start: the bonus is offered once.
			HostApp.Start("Home");
			Run("wait 0.1");
			Assert.False(Active("TwitterButton"));
			Assert.True(Active("AdButton"));
		}

		[Fact]
		public void Formation_ListsSortsFiltersJoinsSwapsCancelsClears()
		{
			StartHome(0, new[] { 0, 1, 2, 3 }, new[] { 0, 1 });
			Run("tap FormationButton OnClick");
			// The member grid holds unit 20 plus members 0 and 1, with 20's button hidden, and the
			// title counts 6 - 2 = 4 free slots. Units 2 and 3 wait in reserve with a Join button.
			Assert.Equal("Deploying Units  (4 left)", Label("MenberListWindow", "Title"));
			Assert.Equal("Reserve Units", Label("UnitListWindow", "Title"));
			Assert.Equal(3, PlateCount("MenberGrid"));
			Assert.False(Plate("MenberGrid", 20).button.activeSelf);
			Assert.Equal(2, PlateCount("UnitGrid"));
			Assert.Equal("Join", Plate("UnitGrid", 2).buttonText[0].text);

			string[] sorts = { "HP:High", "ATK:High", "DEF:High", "Deployment Time:Fast", "Grade:High", "Level:High" };
			// Each CallUnitSort1 steps the reserve list to the next order; the sixth press lands
			// on Level:High.
			foreach (string s in sorts)
			{
				Run("tap UnitWindow CallUnitSort1");
				Assert.Equal(s, Label("UnitListWindow", "SortButton/Label"));
			}

			// Tab 2 keeps the standing shooters (unit 2), tab 0 all.
			Run("tap UnitWindow ChangeTab2");
			Assert.Equal(1, PlateCount("UnitGrid"));
			Assert.NotNull(Plate("UnitGrid", 2));
			Run("tap UnitWindow ChangeTab0");
			Assert.Equal(2, PlateCount("UnitGrid"));

			// The fourth card of the two lists (party 20 0 1, then reserve 2 3): the archer joins.
			Run("tap UnitPlate(Clone)[3] DesideButton");
			Assert.Equal(new[] { 0, 1, 2, -1, -1, -1 }, GetState.GetStartMember(6));
			Assert.Equal("Deploying Units  (3 left)", Label("MenberListWindow", "Title"));
			Assert.Equal(4, PlateCount("MenberGrid"));

			// Swap: pick party member 1, then reserve unit 3.
			Press(Plate("MenberGrid", 1), "DesideButton");
			Assert.Equal("Selected", Plate("MenberGrid", 1).buttonText[0].text);
			Press(Plate("UnitGrid", 3), "DesideButton");
			// The chosen member shows Selected until a reserve unit is picked. That unit then
			// takes the member's slot, and the member returns to the reserve.
			Assert.Equal(new[] { 0, 3, 2, -1, -1, -1 }, GetState.GetStartMember(6));
			Assert.NotNull(Plate("UnitGrid", 1));

			// UnitCancel removes unit 3 and packs the rest forward, so unit 2 moves from slot 2 to
			// slot 1. AllClear then empties all six slots and returns all four units to the
			// reserve.
			Run("tap UnitWindow UnitCancel 3");
			Assert.Equal(new[] { 0, 2, -1, -1, -1, -1 }, GetState.GetStartMember(6));
			Run("tap UnitWindow AllClearButton");
			Assert.Equal(new[] { -1, -1, -1, -1, -1, -1 }, GetState.GetStartMember(6));
			Assert.Equal("Deploying Units  (6 left)", Label("MenberListWindow", "Title"));
			Assert.Equal(4, PlateCount("UnitGrid"));

			Run("tap UnitWindow CloseWindow");
			Assert.False(Active("MenberListWindow") || Active("UnitListWindow"));
			Assert.True(Active("HomeButtons"));

			// A sort chosen on the list holds through a tab change; a gap in the saved party is packed away, so
			// clear-all leaves no member behind; the soldier list's tabs filter too.
			StartHome(0, new[] { 0, 1, 2, 3 }, new[] { 0, -1, 1 });
			PlayerPrefs.SetInt("unitLevel2", 5);
			Run("tap FormationButton OnClick", "tap UnitWindow CallUnitSort1", "tap UnitWindow ChangeTab0");
			Assert.Equal("HP:High", Label("UnitListWindow", "SortButton/Label"));
			// The HP sort chosen before ChangeTab0 still applies, so unit 3's plate sits above
			// unit 2's even with unit 2 set to level 5 before the list opened.
			Assert.True(Plate("UnitGrid", 3).transform.position.y > Plate("UnitGrid", 2).transform.position.y);
			Run("tap UnitWindow AllClearButton");
			Assert.Equal(new[] { -1, -1, -1, -1, -1, -1 }, GetState.GetStartMember(6));
			Run("tap UnitWindow CloseWindow", "tap TrainingButton OnClick", "tap UnitWindow ChangeTab2");
			Assert.Equal("Soldier List", Label("UnitListWindow", "Title"));
			Assert.Equal(1, PlateCount("UnitGrid"));
		}

		[Fact]
		public void Formation_FullParty_ShowsAlertAndSavesNothing_ReserveSwapsByUnitFirst()
		{
			StartHome(0, new[] { 0, 1, 2, 3, 4, 5, 6 }, new[] { 0, 1, 2, 3, 4, 5 });
			Run("tap FormationButton OnClick");
			// With six members the title reads (full) and unit 6's reserve button reads Change.
			// SetMemberID then only raises the alert window and saves nothing.
			Assert.Equal("Deploying Units (full)", Label("MenberListWindow", "Title"));
			Assert.Equal("Change", Plate("UnitGrid", 6).buttonText[0].text);

			Run("tap UnitWindow SetMemberID 6");
			Assert.True(Active("ArratWindow") && GlobalParam.WindowOpenFlg);
			Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, GetState.GetStartMember(6));
			Run("tap ArratWindow CloseWindow");

			// With no free slot the reserve unit is picked first, then the member it replaces.
			Press(Plate("UnitGrid", 6), "DesideButton");
			Press(Plate("MenberGrid", 4), "DesideButton");
			// Unit 6 takes slot 4, the slot of the chosen member 4.
			Assert.Equal(new[] { 0, 1, 2, 3, 6, 5 }, GetState.GetStartMember(6));
		}

		// Opens the soldier list (training) and the detail window of a unit from its plate.
		static void OpenDeteal(int unitID)
		{
			Run("tap TrainingButton OnClick");
			Press(Plate("UnitGrid", unitID), "OpenDetealWindow");
		}

		[Fact]
		public void Deteal_ShowsStatsRanksAndSlots()
		{
			StartHome(0, new[] { 0, 2 });
			OpenDeteal(2);
			int[] st = GetState.GetUnitStatsu(true, 2);
			Assert.False(Active("UnitListWindow"));
			Assert.Equal("1", Label("UnitDetealWindow", "Level"));
			Assert.Equal(st[0].ToString(), Label("UnitDetealWindow", "HP"));
			Assert.Equal(st[1].ToString(), Label("UnitDetealWindow", "Atk"));
			Assert.Equal(st[2].ToString(), Label("UnitDetealWindow", "Def"));
			// Above 40 is S, above 35 A, above 30 B, above 25 C, and anything else D, so 36 reads
			// A and 25 reads D. Charge time is in tenths of a second, so 25 shows "2.5sec.".
			string move = st[3] > 40 ? "S" : st[3] > 35 ? "A" : st[3] > 30 ? "B" : st[3] > 25 ? "C" : "D";
			Assert.Equal(move, Label("UnitDetealWindow", "MoveSpeed"));
			Assert.Equal((st[5] * 0.1f).ToString("f1") + "sec.", Label("UnitDetealWindow", "ChargeTime"));
			Assert.Equal(SkillData.SkillNameEn[st[6]], Label("UnitDetealWindow", "SkillName"));
			Assert.Equal("Gread " + UnitData.UnitDatas[2, 16], Label("UnitDetealWindow", "Grade"));
			Assert.StartsWith("Long-range", Label("UnitDetealWindow", "AttackRange"));
			int job = UnitData.UnitDatas[2, 15];
			// The first mark shows the icon text of the job's first entry, and QuiteMark2 is
			// active only when the job's third entry is not -1.
			Assert.Equal(ItemData.QuiteMarkTestEnIcon[UnitData.JobQuiteData[job, 0]], Label("UnitDetealWindow", "QuiteMark0/Label"));
			Assert.Equal(UnitData.JobQuiteData[job, 2] != -1, Active("QuiteMark2"));
			Assert.True(Active("EquipButton0") && Active("LevelUpButton"));

			// Closing the detail window returns to the soldier list and clears WindowOpenFlg.
			Run("tap UnitDetealWindow CloseUnitWindow");
			Assert.True(Active("UnitListWindow"));
			Assert.False(GlobalParam.WindowOpenFlg);
		}

		[Fact]
		public void Equip_ListsStockOfSlotCategory_YesSwapsWithStock_RemovePutsBack()
		{
			StartHome(0, new[] { 0 });
			PlayerPrefs.SetInt("HaveItem27", 1);
			PlayerPrefs.SetInt("HaveItem1", 2);
			PlayerPrefs.SetInt("HaveItem10", 1);
			OpenDeteal(0);
			int old = PlayerPrefs.GetInt("UnitItem0_0");
			int slot1 = PlayerPrefs.GetInt("UnitItem0_1");

			Run("tap UnitDetealWindow CoiceQuiteItem0");
			Assert.False(Active("UnitDetealWindow"));
			// Slot 0 takes weapons, so the stocked items 27 and 1 are listed and item 10 is not;
			// item 1 shows its stock count x2.
			Assert.True(Active("ItemButton27") && Active("ItemButton1") && !Active("ItemButton10"));
			Assert.Equal("x2", Label("ItemButton1", "Num"));

			Run("tap ItemWindow ChoiceItem 27");
			Assert.Contains(ItemData.ItemNameEn[old], Label("ItemChoiceWindow", "NowItem"));
			Assert.Contains(ItemData.ItemNameEn[27], Label("ItemChoiceWindow", "NewItem"));
			Assert.Equal("Equip the " + ItemData.ItemNameEn[27] + "?", Label("JugeButton", "Text"));

			// Yes swaps with the stock: item 27 leaves it (1 to 0) and the item taken off enters
			// it. The detail window then returns with the guide message.
			Run("tap JugeButton YesButton");
			Assert.Equal(27, PlayerPrefs.GetInt("UnitItem0_0"));
			Assert.Equal(0, PlayerPrefs.GetInt("HaveItem27"));
			Assert.Equal(1, PlayerPrefs.GetInt("HaveItem" + old));
			Assert.True(Active("UnitDetealWindow"));
			Assert.False(Active("ItemWindow") || Active("ItemChoiceWindow") || Active("JugeButton"));
			Assert.Contains(ItemData.ItemNameEn[27], Label("UnitDetealWindow", "Item0"));
			Assert.Equal("Equipped an " + ItemData.ItemNameEn[27], Label("Guide", "Messege"));

			// OutItem empties slot 1 and puts its item into a stock that held none of it.
			Run("tap UnitDetealWindow CoiceQuiteItem1", "tap ItemWindow OutItem");
			Assert.Equal(-1, PlayerPrefs.GetInt("UnitItem0_1"));
			Assert.Equal(1, PlayerPrefs.GetInt("HaveItem" + slot1));
			Assert.Equal("None", Label("UnitDetealWindow", "Item1"));
			Assert.Equal("Removed equipment", Label("Guide", "Messege"));
		}

		[Fact]
		public void Equip_SameCategoryInOtherSlot_Refused_NoGoesBackToList()
		{
			StartHome(0, new[] { 0 });
			PlayerPrefs.SetInt("UnitItem0_0", -1);
			PlayerPrefs.SetInt("UnitItem0_1", 1);
			PlayerPrefs.SetInt("HaveItem27", 1);
			OpenDeteal(0);
			// An empty slot 0 lists weapons; slot 1 already holds one.
			Run("tap UnitDetealWindow CoiceQuiteItem0", "tap ItemWindow ChoiceItem 27");
			Assert.Equal("You can't equip two weapons!", Label("Guide", "Messege"));
			Assert.False(Active("JugeButton"));
			Assert.Equal(-1, PlayerPrefs.GetInt("UnitItem0_0"));

			// Slot 1 is rewritten in the save while the list is open, and the next choice passes,
			// so the slot is read at each choice. No returns to the list and leaves item 27 in
			// stock.
			PlayerPrefs.SetInt("UnitItem0_1", 9);
			Run("tap ItemWindow ChoiceItem 27", "tap JugeButton NoButton");
			Assert.True(Active("ItemWindow"));
			Assert.Equal("Oh, you didn't like that item...", Label("Guide", "Messege"));
			Assert.Equal(1, PlayerPrefs.GetInt("HaveItem27"));
		}

		[Fact]
		public void Training_PlateLevelUp_SpendsGoldRaisesLevel_StopsAtCap()
		{
			StartHome(10000, new[] { 0 });
			Run("tap TrainingButton OnClick");
			Assert.Equal("Soldier List", Label("UnitListWindow", "Title"));
			UnitPlate plate = Plate("UnitGrid", 0);
			// The price comes from the plate and shows on its third button text. It is recomputed
			// for the next level after each one.
			int price = plate.GetLevelUpNeedGold();
			Assert.Equal(price + "G", plate.buttonText[2].text);

			Press(plate, "DesideButton");
			Assert.Equal("Level up your " + UnitData.UnitNameEn[0] + " for " + price + "G?", Label("JugeButton", "Text"));
			Run("tap JugeButton YesButton");
			// Yes levels the unit and pays at once. The plate redraws after the 1.1-second effect,
			// and the confirm window stays open to offer the next level.
			Assert.Equal(2, PlayerPrefs.GetInt("unitLevel0"));
			Assert.Equal(10000 - price, PlayerPrefs.GetInt("HaveGold"));
			Assert.Equal("Your " + UnitData.UnitNameEn[0] + " leveled up!", Label("JugeButton", "Text"));
			Run("wait 1.1");
			Assert.Equal("2", plate.LevelText.text);
			Assert.Equal(plate.GetLevelUpNeedGold() + "G", plate.buttonText[2].text);
			Assert.Contains(plate.GetLevelUpNeedGold() + "G?", Label("JugeButton", "Text"));

			// Level 3 is the cap at country level 0.
			Run("tap JugeButton YesButton", "wait 1.1");
			Assert.Equal(3, PlayerPrefs.GetInt("unitLevel0"));
			// At the cap the question gives way to a notice, and Close then dismisses it and
			// clears WindowOpenFlg.
			Assert.Equal("This unit can't level up any further yet.", Label("JugeButton", "Text"));
			Run("tap JugeButton CloseButton");
			Assert.False(Active("JugeButton") || GlobalParam.WindowOpenFlg);
		}

		[Fact]
		public void Training_PlateLevelUp_WithoutGold_SaysSo()
		{
			StartHome(0, new[] { 0 });
			Run("tap TrainingButton OnClick");
			Press(Plate("UnitGrid", 0), "DesideButton");
			// With zero gold, Yes changes nothing but the message.
			Run("tap JugeButton YesButton");
			Assert.Equal("You don't have enough gold to level up.", Label("JugeButton", "Text"));
			Assert.Equal(1, PlayerPrefs.GetInt("unitLevel0"));
			Run("tap JugeButton CloseButton");
			Assert.False(GlobalParam.WindowOpenFlg);
		}

		[Fact]
		public void Deteal_LevelUp_ByItsOwnPrice_RedrawsAfterEffect_OrSaysNoGold()
		{
			StartHome(150, new[] { 0 });
			OpenDeteal(0);
			// 150 gold covers the first 100G level and leaves 50, and the level adds one
			// development point to the save. The level label keeps the old value until the
			// 2.1-second effect ends.
			Run("tap UnitDetealWindow LevelUPButton");
			Assert.Contains("for 100G?", Label("JugeButton", "Text"));
			Run("tap JugeButton YesButton");
			Assert.Equal(2, PlayerPrefs.GetInt("unitLevel0"));
			Assert.Equal(50, PlayerPrefs.GetInt("HaveGold"));
			Assert.Equal(1, PlayerPrefs.GetInt("HaveDeveropPoint"));
			Assert.True(Active("LevelUp") && Active("DevelopPointEff"));
			Assert.Equal("1", Label("UnitDetealWindow", "Level"));
			Run("wait 2.1");
			Assert.Equal("2", Label("UnitDetealWindow", "Level"));
			Assert.Equal(1, GlobalParam.developPoint);

			// The next price exceeds the 50 left, so the refusal shows on the guide and the level
			// stays 2.
			Run("tap UnitDetealWindow LevelUPButton", "tap JugeButton YesButton");
			Assert.Equal("You don't have enough money!", Label("Guide", "Messege"));
			Assert.Equal(2, PlayerPrefs.GetInt("unitLevel0"));

			// Its own cap: (CountryLevel + 1) * 3.
			PlayerPrefs.SetInt("unitLevel0", 3);
			// At country level 0 the cap is 3, so writing level 3 straight into the save brings
			// the cap notice on the next press.
			Run("tap UnitDetealWindow LevelUPButton");
			Assert.Equal("This unit can't level up any further yet.", Label("JugeButton", "Text"));
		}

		[Fact]
		public void LevelUpWindow_YesLevelsUpWithEffect_TrainerLinesFollow_NoCloses()
		{
			StartHome(0, new[] { 3 });
			// WindowOpen 3 opens the window for unit 3 straight from the soldier list, showing its
			// current and next level.
			Run("tap TrainingButton OnClick", "tap LevelUpWindow WindowOpen 3");
			Assert.Equal("[772200]" + UnitData.UnitNameEn[3] + "[-]", Label("BackSprite", "Title"));
			Assert.Equal("Lv.1", Label("BackSprite", "Text0"));
			Assert.Equal("Lv.2", Label("BackSprite", "Text1"));
			Assert.Equal("0", Label("BackSprite", "Text7"));

			Run("tap LevelUpWindow YesButton");
			Assert.Equal(2, PlayerPrefs.GetInt("unitLevel3"));
			Assert.True(GameObject.Find("LevelUpEff").GetComponent<ParticleSystem>().isPlaying);
			// A second Yes during the effect does not level again. After 1.1 seconds the window
			// and the effect close. The trainer's two lines follow 0.2 and then a further 1.5
			// seconds later, after which showEffectFlg is clear.
			Run("tap LevelUpWindow YesButton");
			Assert.Equal(2, PlayerPrefs.GetInt("unitLevel3"));
			Run("wait 1.1");
			Assert.False(Active("LevelUpWindow") || Active("LevelUpEff"));
			Run("wait 0.2");
			Assert.Equal("Zordan:\nI'm gonna train 'em good and hard!", Label("TraningWindow", "Text"));
			Run("wait 1.5");
			Assert.Equal("Zordan:\nSo now, who wants to be trained today?", Label("TraningWindow", "Text"));
			Assert.False(GlobalParam.showEffectFlg);

			// Training opens it again; No closes it without a level.
			Run("tap TrainingButton OnClick", "tap LevelUpWindow WindowOpen 3", "tap LevelUpWindow NoButton");
			Assert.False(Active("LevelUpWindow"));
			Assert.Equal(2, PlayerPrefs.GetInt("unitLevel3"));
		}

		[Fact]
		public void ItemCollection_ShowsEveryItem_OwnedOpenDetail_UnownedNothing()
		{
			StartHome(0, new int[0]);
			PlayerPrefs.SetInt("HaveItem2", 1);
			Run("tap CollectionButton OnClick");
			// Every row of ItemData.ItemDatas gets an icon. An owned item shows its sprite from
			// column 0 (item 2 here), and an unowned one shows the help sprite and opens nothing
			// when tapped.
			Assert.Equal(ItemData.ItemDatas.GetLength(0), GameObject.Find("ItemColectionWindow").GetComponentsInChildren<ItemIcon>().Length);
			Assert.Equal("item_" + ItemData.ItemDatas[2, 0], GameObject.Find("ItemIcon2").GetComponent<UISprite>().spriteName);
			Assert.Equal("help", GameObject.Find("ItemIcon3").GetComponent<UISprite>().spriteName);

			Run("tap ItemIcon3 ShowItemPlate");
			Assert.False(Active("ItemDetealWindow"));
			Run("tap ItemIcon2 ShowItemPlate");
			Assert.Equal(ItemData.ItemNameEn[2], Label("ItemDetealWindow", "Name"));
			// Its Close button frees the window flag, so the formation buttons work after the collection closes.
			Run("tap ItemDetealWindow/CloseButton OnClick", "tap ItemColectionWindow/CloseButton OnClick", "tap FormationButton OnClick");
			Assert.False(Active("ItemDetealWindow") || Active("ItemColectionWindow") || GlobalParam.WindowOpenFlg);
			// The sort press answering shows that the formation window takes input after the
			// collection has closed.
			Run("tap UnitWindow CallUnitSort1");
			Assert.Equal("HP:High", Label("UnitListWindow", "SortButton/Label"));
		}

		[Fact]
		public void Help_ListsTopics_PagesThroughOne_BackToList_Policy()
		{
			StartHome(0, new int[0]);
			string list = Run("tap Help ShowHelpList", "show");
			// Counting occurrences of the topic path prefix in the show output gives the number of
			// topics, 12.
			Assert.Equal(12, (list.Length - list.Replace("HelpListWindow/Topic", "").Length) / "HelpListWindow/Topic".Length);
			Run("tap Help ShowTextList3");
			Assert.False(Active("HelpListWindow") || Active("BackButton"));
			Assert.True(Active("NextButton"));
			string first = Label("TextWindow", "Text");
			int pages = 1;
			// Topic 3 is paged forward until NextButton disappears, bounded at 20 pages so that a
			// last page which keeps its next button cannot loop forever. The first page has no
			// BackButton.
			while (Active("NextButton") && pages < 20)
			{
				Run("tap Help NextButton");
				pages++;
			}
			Assert.True(pages > 1 && pages < 20);
			Assert.True(Active("BackButton"));
			// Going back pages - 1 times must reach the first page's text again.
			for (int i = 1; i < pages; i++) Run("tap Help BackButton");
			Assert.Equal(first, Label("TextWindow", "Text"));
			Run("tap Help CloseHelpList");
			Assert.True(Active("HelpListWindow") && !Active("TextWindow"));
			Run("tap HelpListWindow/CloseButton OnClick");
			Assert.False(Active("HelpListWindow"));
			// PrivacyPolicyJump opens a URL, which the host records in Application.LastOpenedURL.
			Run("tap Help PrivacyPolicyJump");
			Assert.Contains("privacy-policy", Application.LastOpenedURL);
		}
	}
}
