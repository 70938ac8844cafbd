// The battle (issue 5) and its UI pieces (issue 4: floating text, unit HUD, item banner, drop icon), through the
// Battle scene the host builds.
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class BattleTests
	{
		BattleControoler bc;
		UnitGenerate ug;

		// A save with four owned soldiers (0 recruit, 1 swordsman, 2 archer, 3 spearman) in the party, Henry as
		// the general, country level 0 (1000 SP, 5 on the field), reinforcements open (training 9).
		void StartBattle(int mission = 1, int seed = 0)
		{
			HostApp.ResetAll();
			PlayerPrefs.SetInt("PlayerUnitID", 20);
			PlayerPrefs.SetInt("CountryLevel", 0);
			PlayerPrefs.SetInt("TrainingTyutorealFlg", 9);
			PlayerPrefs.SetInt("TrainingTyutorealFlg_Cassle", 1);
			int[] party = { 0, 1, 2, 3, -1, -1 };
			for (int i = 0; i < party.Length; i++) PlayerPrefs.SetInt("AdventureMenber" + i, party[i]);
			foreach (int id in new[] { 0, 1, 2, 3, 20 })
			{
				PlayerPrefs.SetInt("unitLevel" + id, 1);
				PlayerPrefs.SetInt("UnitItem" + id + "_0", -1);
				PlayerPrefs.SetInt("UnitItem" + id + "_1", -1);
			}
			HostApp.Start("Battle", null, seed, mission, mission == 2 ? 1 : 0);
			bc = GameObject.FindWithTag("GameController").GetComponent<BattleControoler>();
			ug = bc.unitGenerate;
		}

		static string Run(params string[] lines)
		{
			return string.Concat(lines.Select(HostApp.Execute));
		}

		static UILabel Label(string path)
		{
			GameObject go = GameObject.Find(path);
			return go == null ? null : go.GetComponent<UILabel>();
		}

		static CharacterControoler[] Units(string name)
		{
			return Engine.Objects.Where(g => g.activeInHierarchy && g.name == name + "(Clone)")
				.Select(g => g.GetComponent<CharacterControoler>()).ToArray();
		}

		static CharacterControoler General(bool player)
		{
			return Engine.Objects.Select(g => g.GetComponent<CharacterControoler>())
				.First(c => c != null && c.bossFlg && c.playerFlg == player && c.gameObject.activeInHierarchy);
		}

		static CharacterControoler[] Enemies()
		{
			return Engine.Objects.Select(g => g.GetComponent<CharacterControoler>()).Where(c => c != null && c.gameObject.activeInHierarchy
				&& !c.playerFlg && !c.bossFlg && !c.baseFlg && !c.attackBaseFlg && !c.deadFlg && c.unitID >= 0).ToArray();
		}

		static void Kill(CharacterControoler cc)
		{
			while (!cc.deadFlg) cc.SetDamage(5000, null);
		}

		// Job 1: a battle plays by itself to its end, and the result window opens 3 s later.
		[Fact]
		public void BattlePlaysByItselfToTheResultWindow()
		{
			StartBattle();
			Assert.Contains("GameText: READY?", Run("wait 1", "show"));
			Assert.True(bc.soundControoler.bgm.isPlaying);
			Assert.Contains("GameText: GO!", Run("wait 1.5", "show"));
			Run("wait 30");
			Assert.True(GlobalParam.nowStep == GlobalParam.STEP.BATTLE && GlobalParam.nowCost > 250);
			Assert.True(GlobalParam.instanceUnitNum.Sum() >= 4 && Units("ch010").Length + Units("ch012").Length > 0);
			while (GlobalParam.nowStep == GlobalParam.STEP.BATTLE && Time.time < 260f) Run("wait 0.1");
			string end = Run("show");
			Assert.True(end.Contains("GameText: FINISH") || end.Contains("GameText: Time Over"), end);
			Assert.True(GlobalParam.killCount > 0 && GlobalParam.getGold > 0 && GlobalParam.baseState.Contains(1));
			Assert.False(bc.soundControoler.bgm.isPlaying);
			Assert.False(bc.resultWindow.activeSelf);
			Run("wait 2.5");
			Assert.False(bc.resultWindow.activeSelf);
			Run("wait 1");
			Assert.True(bc.resultWindow.activeSelf);
			Assert.Equal(0, Engine.ErrorCount);
		}

		// Job 2: reinforcements: stop time, pick slot 2, place it on the field for its SP cost less 8% a chain
		// step, at the deploy limit for 1.2 times with the over-limit label, nothing when SP is short.
		[Fact]
		public void ReinforcementsPlaceSoldiersOnTheFieldForSP()
		{
			StartBattle();
			Run("wait 4", "tap GameController CallAddUnit", "wait 0.2");
			Assert.True(GlobalParam.CallUnitModeFlg);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(0.5f, bc.light.intensity);
			Assert.Equal("戻る", Label("CallUnitButton/Label").text);
			Assert.True(GameObject.Find("CallUnitLabel") != null);
			Run("tap GameController ChangeUnitButton2");
			Assert.Equal(2, GlobalParam.choiceUnit);
			Assert.True(ug.unitButton[2].GetComponent<TweenPosition>().enabled);
			GlobalParam.nowCost = 1000;
			int placed = Units("ch002").Length, start = GlobalParam.nowUnitNum;
			Assert.Equal(0, start);
			foreach (int cost in new[] { 140, 128, 117, 106, 95 })
			{
				int before = GlobalParam.nowCost;
				Run("click 480 320");
				Assert.Equal(before - cost, GlobalParam.nowCost);
			}
			Assert.Equal("5チェイン", ug.chainLabel.text);
			Assert.Equal(placed + 5, Units("ch002").Length);
			CharacterControoler last = Units("ch002").Last();
			Assert.InRange(last.transform.position.x, -10.5f, -9.5f);
			Assert.Equal(0f, last.transform.position.y);
			Assert.Equal("168", Label("UnitButton2/Cost").text);
			Run("click 480 320");
			Assert.Equal(414 - 168, GlobalParam.nowCost);
			Assert.Equal("出撃数上限オーバー", ug.chainLabel.text);
			GlobalParam.nowCost = 10;
			Run("click 480 320");
			Assert.Equal(placed + 6, Units("ch002").Length);
			Assert.True(ug.costLavel.GetComponent<TweenScale>().enabled);
			Run("tap GameController CallAddUnit");
			Assert.False(GlobalParam.CallUnitModeFlg);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal("援軍", Label("CallUnitButton/Label").text);
			Assert.False(ug.chainLabel.gameObject.activeSelf);
			Assert.Equal(0, Engine.ErrorCount);
		}

		// Job 3: outside the mode a unit button toggles its slot's stop label, and a stopped slot never deploys.
		[Fact]
		public void UnitButtonStopsItsSlotDeploying()
		{
			StartBattle();
			Run("wait 3.6", "tap GameController ChangeUnitButton0");
			Assert.Equal("出撃\n停止中", Label("UnitButton0/Standby").text);
			Run("wait 8");
			Assert.Equal(0, GlobalParam.instanceUnitNum[0]);
			Assert.True(GlobalParam.instanceUnitNum[1] > 0);
			Assert.True(GlobalParam.addUnitRecoverTime[0] > GlobalParam.unitRecoverTime[0]);
			Run("tap GameController ChangeUnitButton0");
			Assert.False(ug.addUnitStopFlg[0]);
			Run("wait 0.1");
			Assert.Equal(1, GlobalParam.instanceUnitNum[0]);
		}

		// Job 4: the speed button switches 1 <-> 1.8 with its icons; in reinforcement mode it waits for the end.
		[Fact]
		public void SpeedButtonWaitsForReinforcementModeToEnd()
		{
			StartBattle();
			Run("wait 4", "tap GameController GameSpeedButton");
			Assert.Equal(1.8f, Time.timeScale);
			Assert.True(bc.gameSpeedButtonIcon[1].activeSelf && !bc.gameSpeedButtonIcon[0].activeSelf);
			Run("tap GameController CallAddUnit", "wait 0.2", "tap GameController GameSpeedButton");
			Assert.Equal(0f, Time.timeScale);
			Assert.True(bc.gameSpeedButtonIcon[0].activeSelf && !bc.gameSpeedButtonIcon[1].activeSelf);
			Run("tap GameController GameSpeedButton", "tap GameController CallAddUnit");
			Assert.Equal(1.8f, Time.timeScale);
		}

		// Job 5: a destroyed treasury drops a chest that falls, opens, shows the banner and the rising icon;
		// a gold chest adds to the battle's gold.
		[Fact]
		public void TreasuryDropsAChestThatOpensAndGoldChestPays()
		{
			StartBattle(2, 3);
			bc.safeBaseObj[0].SetActive(true);
			Run("wait 4");
			CharacterControoler treasury = GameObject.Find("Treasury0").GetComponent<CharacterControoler>();
			while (!treasury.deadFlg) treasury.SetDamage(100, null);
			Run("wait 0.1");
			Assert.Null(GameObject.Find("Treasury0"));
			GameObject box = GameObject.Find("TorejarBox(Clone)");
			Assert.NotNull(box);
			Run("wait 0.3");
			Assert.True(box.transform.position.y > 0.4f && box.GetComponent<TweenPosition>().enabled);
			Assert.False(bv().getItemShowPlate.activeSelf);
			Run("wait 1.3");
			Assert.Equal(0.4f, box.transform.position.y, 3);
			Assert.StartsWith("Box_Open", box.GetComponent<MeshRenderer>().material.name);
			Assert.EndsWith("をGET！", Label("GetItemPlate/Text").text);
			Assert.NotNull(GameObject.Find("DropItemIcon(Clone)"));

			int gold = GlobalParam.getGold;
			GameObject gc = (GameObject)Object.Instantiate(ug.torejarBox, new Vector3(-5f, 0f, 3f), Quaternion.identity);
			gc.GetComponent<TorejyarBox>().itemID = 10000;
			gc.GetComponent<TorejyarBox>().InstanceTrejyrBox(true, false);
			Run("wait 1.6");
			Assert.Equal(gold + 220, GlobalParam.getGold);
			Assert.Contains(GetDoropItem.GetGold() + "G", Label("GetItemPlate/Text").text);
			Run("wait 2.5");
			Assert.Null(GameObject.Find("TorejarBox(Clone)"));
			Assert.Equal(0, Engine.ErrorCount);
		}

		BattleView bv()
		{
			return bc.battleView;
		}

		// Job 6: dragging scrolls the camera against the finger within the mission's bounds, not once won.
		[Fact]
		public void DragScrollsTheCameraWithinBoundsUntilTheEnd()
		{
			StartBattle();
			Transform cam = Camera.main.transform;
			Run("wait 4", "drag -50 0");
			Assert.Equal(-9.5f, cam.position.x, 3);
			Run("drag 1000 0");
			Assert.Equal(-10f, cam.position.x, 3);
			Run("drag -100000 0");
			Assert.Equal(1.4f, cam.position.x, 3);
			Kill(General(false));
			Run("wait 0.1");
			Assert.Equal(GlobalParam.STEP.BATTLEWIN, GlobalParam.nowStep);
			Assert.Contains("GameText: FINISH", Run("drag 500 0", "show"));
			Assert.Equal(1.4f, cam.position.x, 3);
		}

		// Issue 4: floating texts by type: text, colour, size, motion, and removal of MISS, gold and item labels.
		[Fact]
		public void FloatingTextShowsEachKindAndFollowsItsUnit()
		{
			StartBattle();
			Run("wait 4");
			CharacterControoler henry = General(true);
			TextLavel[] t = new TextLavel[4];
			for (int i = 0; i < t.Length; i++)
			{
				t[i] = ((GameObject)Object.Instantiate(ug.numberText)).GetComponent<TextLavel>();
				t[i].transform.parent = ug.panel[0].transform;
				t[i].GetComponent<UnitHUD>().target = henry.transform;
			}
			t[0].ShowText(0, -1);
			t[1].ShowText(1200, 0);
			t[2].ShowText(-5, 4);
			t[3].ShowText(7, 20);
			UILabel[] l = t.Select(x => x.GetComponent<UILabel>()).ToArray();
			Assert.Equal(new[] { "MISS", "1200", "DEF DOWN", "Gold +7" }, l.Select(x => x.text));
			Assert.Equal(new[] { 3, 1, 3, 6 }, t.Select(x => x.GetComponent<UnitHUD>().moveType));
			Assert.Equal(t[0].color[8], l[0].color);
			Assert.Equal(t[3].color[2], l[3].color);
			Assert.Equal(35, l[1].fontSize);
			Run("wait 0.1");
			// Over the unit on screen: its point through the main camera, onto the UI camera.
			Vector3 unit = Camera.main.WorldToViewportPoint(henry.transform.position);
			Vector3 text = GameObject.Find("UI Camera").GetComponent<Camera>().WorldToViewportPoint(t[1].transform.position);
			Assert.InRange(unit.x, 0f, 1f);
			Assert.Equal(unit.x, text.x, 1);
			Assert.InRange(text.y, unit.y + 0.01f, 1f);
			Run("wait 0.8");
			Assert.True(t[0] == null && t[3] != null);
			Run("wait 0.4");
			Assert.True(t[3] == null);
		}

		// Issue 4: AddUnitHUD puts its HUD prefab under the UI camera for the prefab's layer and points it at the unit.
		[Fact]
		public void AddUnitHUDPutsTheHUDUnderTheUICamera()
		{
			StartBattle();
			GameObject unit = Kit.Obj("Unit", null, new Vector3(-12f, 0f, 3f));
			AddUnitHUD add = unit.AddComponent<AddUnitHUD>();
			add.prefab = Kit.Prefab("HUD");
			add.prefab.layer = LayerMask.NameToLayer("UI");
			add.prefab.AddComponent<UnitHUD>();
			Run("wait 0.1");
			GameObject hud = GameObject.Find("UI Camera/HUD(Clone)");
			Assert.NotNull(hud);
			Assert.Same(unit.transform, hud.GetComponent<UnitHUD>().target);
			Assert.Null(unit.GetComponent<AddUnitHUD>());
		}

		// With no UI camera for the prefab's layer it only warns and removes itself.
		[Fact]
		public void AddUnitHUDWithoutACameraRemovesItself()
		{
			StartBattle();
			GameObject unit = Kit.Obj("Unit");
			unit.AddComponent<AddUnitHUD>().prefab = Kit.Prefab("HUD");
			Run("wait 0.1");
			Assert.Null(unit.GetComponent<AddUnitHUD>());
			Assert.Null(GameObject.Find("HUD(Clone)"));
		}

		// Issue 4: the item banner's in-animation, out-animation after 2 s, hidden 0.5 s later; a second banner restarts it.
		[Fact]
		public void ItemBannerTimingRestartsOnASecondItem()
		{
			StartBattle();
			GameObject plate = bv().getItemShowPlate;
			Animation anim = plate.GetComponent<Animation>();
			bv().ShowGetItem(5);
			Assert.True(plate.activeSelf);
			Assert.Equal("ItemPlateInAnimation", anim.LastClip);
			Assert.Contains(ItemData.ItemNameJp[5], plate.GetComponent<GetItemPlate>().text.text);
			Run("wait 1.5");
			plate.GetComponent<GetItemPlate>().ShowText("hello");
			Run("wait 1");
			Assert.Equal("ItemPlateInAnimation", anim.LastClip);
			Assert.Equal("hello", plate.GetComponent<GetItemPlate>().text.text);
			Run("wait 1.1");
			Assert.Equal("ItemPlateOutAnimation", anim.LastClip);
			Assert.True(plate.activeSelf);
			Run("wait 0.5");
			Assert.False(plate.activeSelf);
		}

		// Issue 4: the drop icon rises 10 units with the item's icon and glow, is removed after 1.5 s (field drop),
		// and ReversMove sends a kept one back down.
		[Fact]
		public void DropIconRisesThenGoesOrComesBack()
		{
			StartBattle();
			GameObject prefab = ug.torejarBox.GetComponent<TorejyarBox>().getItemIcon;
			DropItemMove[] d = new DropItemMove[2];
			for (int i = 0; i < 2; i++)
			{
				d[i] = ((GameObject)Object.Instantiate(prefab, new Vector3(i, 1f, 0f), Quaternion.identity)).GetComponent<DropItemMove>();
				d[i].itemID = 20;
				d[i].dropFlg = true;
				d[i].notDestroyFlg = i == 1;
			}
			Run("wait 1.1");
			Assert.Equal(11f, d[0].transform.position.y, 3);
			Assert.Equal("items_" + ItemData.ItemDatas[20, 0], d[0].GetComponent<UISprite>().spriteName);
			Assert.Equal(d[0].reartyColor[ItemData.ItemDatas[20, 1]], d[0].glow.color);
			Run("wait 0.5");
			Assert.True(d[0] == null && d[1] != null);
			d[1].ReversMove();
			Run("wait 1.2");
			Assert.Equal(-9f, d[1].transform.position.y, 3);
		}

		// A fortress taken moves the front line to it, the player's ground after it, and the enemy spawn band
		// to the next fortress the enemy holds; it changes colour and takes full HP under its new side.
		[Fact]
		public void TakenFortressMovesFrontLineAndEnemySpawnBand()
		{
			StartBattle();
			Run("wait 4");
			CharacterControoler f0 = bc.baseObj[0].GetComponent<CharacterControoler>();
			while (!f0.deadFlg) f0.SetDamage(100, null);
			Assert.Equal(new[] { 1, -1, -1, -1 }, GlobalParam.baseState);
			Assert.Equal(bc.baseObj[0].transform.position.x, bc.battlePoint[0]);
			Assert.Equal(bc.baseObj[1].transform.position.x, ug.XPosLimit[0]);
			Assert.Equal(bc.baseObj[1].transform.position.x + 4f, ug.XPosLimit[1]);
			Assert.Equal(bc.baseObj[0].transform.position.x + 1f, bc.grandObj.GetComponent<TweenPosition>().to.x);
			Assert.Equal("Player", bc.baseObj[0].tag);
			Assert.Equal("Castle_Player", bc.baseObj[0].GetComponentInChildren<MeshRenderer>().material.name);
			Run("wait 0.2");
			Assert.False(f0.deadFlg);
			Assert.Equal(f0.MaxHP, f0.HP);
		}

		// A killed enemy gives SP back (column 6 x 1.25 / 10, at most maxCost) and gold (column 6 / 50 plus the
		// mission bonus in tenths); SP also recovers 0.75% of maxCost every 2 s.
		[Fact]
		public void KilledEnemyGivesSPAndGoldAndSPRecovers()
		{
			StartBattle();
			Run("wait 3.6");
			int sp = GlobalParam.nowCost;
			Run("wait 2.1");
			Assert.Equal(sp + 7, GlobalParam.nowCost);
			CharacterControoler enemy = Enemies().First(c => c.unitID == 12);
			sp = GlobalParam.nowCost;
			int gold = GlobalParam.getGold, kills = GlobalParam.killCount;
			Kill(enemy);
			Assert.Equal(sp + 17, GlobalParam.nowCost);
			Assert.Equal(gold + 2, GlobalParam.getGold);
			Assert.Equal(kills + 1, GlobalParam.killCount);
			GlobalParam.nowCost = 995;
			Kill(Enemies()[0]);
			Assert.Equal(1000, GlobalParam.nowCost);
		}

		// At the deploy limit a full gauge waits: nothing deploys until a place frees.
		[Fact]
		public void FullGaugeWaitsAtTheDeployLimit()
		{
			StartBattle();
			Run("wait 3.6");
			GlobalParam.nowUnitNum = GlobalParam.maxUnitNum;
			Run("wait 6");
			Assert.Equal(0, GlobalParam.instanceUnitNum.Sum());
			Assert.True(GlobalParam.addUnitRecoverTime[0] > GlobalParam.unitRecoverTime[0]);
			GlobalParam.nowUnitNum = 0;
			Run("wait 0.1");
			Assert.Equal(4, GlobalParam.instanceUnitNum.Sum());
		}

		// A wave comes when the front line gets within 2 of its position, spawning in the 4 units after it.
		[Fact]
		public void WaveComesWhenTheFrontLineNearsItsPosition()
		{
			StartBattle();
			Run("wait 3.6");
			GlobalParam.maxEnemyTotalCost = 100;
			float x = bc.wavePos[0];
			System.Func<int> inBand = () => Enemies().Count(c => c.transform.position.x >= x && c.transform.position.x <= x + 4f);
			GlobalParam.playerFlontPos = x - 2.1f;
			Run("wait 0.5");
			Assert.Equal(0, inBand());
			GlobalParam.playerFlontPos = x - 2f;
			Run("wait 0.5");
			Assert.Equal(MissionData.MissionDatas[1, 1], inBand());
		}

		// When the time limit runs out the battle ends with "Time Over"; a dead general ends it with FINISH.
		[Fact]
		public void TimeLimitEndsWithTimeOverAndHenrysDeathWithALoss()
		{
			StartBattle();
			Run("wait 4");
			bv().nowtime = MissionData.MissionDatas[1, 11] - 0.95f;
			Run("wait 0.1");
			Assert.Equal(GlobalParam.STEP.TIMEOVER, GlobalParam.nowStep);
			Assert.Contains("GameText: Time Over", Run("show"));
			Assert.Contains("TimeLabel: 0", Run("show"));

			StartBattle();
			Run("wait 4");
			Kill(General(true));
			Run("wait 0.1");
			Assert.Equal(GlobalParam.STEP.BATTLELOSE, GlobalParam.nowStep);
			Assert.Contains("GameText: FINISH", Run("show"));
		}

		// A paralysed unit that still holds its target goes back to attacking it when the paralysis ends.
		[Fact]
		public void ParalysisEndsBackInAttackOnAHeldTarget()
		{
			StartBattle();
			BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
			FieldInfo mode = typeof(CharacterControoler).GetField("nowStep", priv), target = typeof(CharacterControoler).GetField("target", priv);
			CharacterControoler archer = null;
			while (archer == null && Time.time < 60f)
			{
				Run("wait 0.1");
				archer = Units("ch002").FirstOrDefault(c => !c.deadFlg && target.GetValue(c) != null
					&& (CharacterControoler.MODE)mode.GetValue(c) == CharacterControoler.MODE.ATTACK);
			}
			Assert.NotNull(archer);
			object foe = target.GetValue(archer);
			typeof(CharacterControoler).GetField("nowStats", priv).SetValue(archer, CharacterControoler.STATS.pararaize);
			typeof(CharacterControoler).GetField("statsChangeTime", priv).SetValue(archer, (double)Time.time + 0.05);
			Run("wait 0.2");
			Assert.Same(foe, target.GetValue(archer));
			Assert.Equal(CharacterControoler.MODE.ATTACK, mode.GetValue(archer));
		}

		// A hit shakes an ordinary unit's mesh, not the unit, and puts the mesh back where it sits on the unit.
		[Fact]
		public void HitShakesTheMeshAndPutsItBack()
		{
			StartBattle();
			CharacterControoler unit = null;
			while (unit == null && Time.time < 30f)
			{
				Run("wait 0.1");
				unit = Units("ch000").FirstOrDefault(c => !c.deadFlg);
			}
			Transform model = unit.transform.Find("Model");
			Vector3 rest = model.localPosition;
			unit.SetDamage(1, null);
			bool shook = false;
			for (int i = 0; i < 6; i++)
			{
				Run("wait 0.03");
				shook |= model.localPosition.x != rest.x;
			}
			Assert.True(shook);
			Assert.Equal(rest, model.localPosition);
		}

		// A slot with a spawn limit (mission 1, slot 3: 3 times) is drawn no more once the limit runs out.
		[Fact]
		public void LimitedEnemySlotIsDrawnOnlyUpToItsLimit()
		{
			StartBattle();
			Run("wait 0.5");
			MethodInfo choice = typeof(UnitGenerate).GetMethod("EnemyChoice", BindingFlags.NonPublic | BindingFlags.Instance);
			int[] drawn = Enumerable.Range(0, 400).Select(_ => (int)choice.Invoke(ug, null)).ToArray();
			Assert.Equal(MissionData.EnemyEncountData[1, 11], drawn.Count(d => d == 3));
			Assert.Contains(-1, drawn);
		}

		// The chain discount stops at 6 steps (52%).
		[Fact]
		public void ChainDiscountStopsAtSixSteps()
		{
			StartBattle();
			Run("wait 4");
			ug.ChainCount = 9;
			ug.UnitButtanShow(2);
			Assert.Equal("72", ug.unitUseNumLavel[2].text);
		}
	}
}
