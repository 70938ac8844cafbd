// The Battle scene as its scene file holds it: the GameController (BattleControoler, BattleView, UnitGenerate),
// the field with its ground collider and BatlleTap, five fortresses and their treasuries, the battle UI (unit
// buttons, gauges, SP/time labels, generals' HP, chain and stand-by labels, tutorial hands, item banner), the
// treasure chest and drop icon prefabs, the sound object and the main camera's ScorpController.
using UnityEngine;

namespace Host
{
	public static class BattleScene
	{
		/// <summary>Fortress i stands at x FortressX + 5 i (5 apart, as the general's shift per unused fortress).</summary>
		public const float FortressX = -14f;
		/// <summary>The layer of the ground BatlleTap's mask names.</summary>
		public const string GroundLayer = "Grand";

		public static void Build()
		{
			UnitPrefabSet set = UnitPrefabs.Register();
			// The gold the Home scene holds when it loads a battle (HomeController.Start reads it; every change saves it).
			GlobalParam.haveGold = PlayerPrefs.GetInt("HaveGold");
			Transform ui = CommonScene.UIRoot;

			// Materials the area picks by name (AreaDatas column 5), and the castle and chest materials.
			for (int a = 0; a < MissionData.AreaDatas.GetLength(0); a++)
			{
				int n = MissionData.AreaDatas[a, 5];
				Resources.Register("Material/BG_" + n, Mat("BG_" + n));
				Resources.Register("Material/Grand_" + n, Mat("Grand_" + n));
			}

			GameObject gc = Kit.Obj("GameController");
			gc.tag = "GameController";
			BattleControoler bc = gc.AddComponent<BattleControoler>();
			BattleView bv = gc.AddComponent<BattleView>();
			UnitGenerate ug = gc.AddComponent<UnitGenerate>();
			bc.unitGenerate = ug;
			bc.battleView = bv;
			ug.battlecontrooler = bc;

			SoundController sound = Kit.Sound("battle_bgm");
			bc.soundControoler = sound;
			bv.soundControoler = sound;

			// The main camera scrolls over the field; it starts at the player's end.
			Camera cam = CommonScene.MainCamera;
			cam.transform.position = new Vector3(-10f, 6f, -12f);
			ScorpController scorp = cam.gameObject.AddComponent<ScorpController>();
			scorp.camera = cam.gameObject;
			scorp.moveSpeedNormal = 0.1f;

			GameObject lightObj = Kit.Obj("Directional Light", null, new Vector3(0f, 10f, 0f));
			bc.light = lightObj.AddComponent<Light>();
			bc.light.intensity = 1.1f;

			// The field: ground collider for taps, backgrounds, the player's ground that follows the front.
			GameObject field = Kit.Obj("Field");
			BatlleTap tap = field.AddComponent<BatlleTap>();
			tap.unitGenerate = ug;
			tap.battleControoler = bc;
			tap.mask = 1 << LayerMask.NameToLayer(GroundLayer);
			GameObject ground = Kit.Obj("Ground", field.transform, new Vector3(-5f, -0.5f, 4f));
			ground.layer = LayerMask.NameToLayer(GroundLayer);
			BoxCollider groundBox = ground.AddComponent<BoxCollider>();
			groundBox.size = new Vector3(60f, 1f, 14f);
			MeshRenderer groundRenderer = ground.AddComponent<MeshRenderer>();
			MeshRenderer bg0 = Kit.Obj("BG0", field.transform, new Vector3(-15f, 5f, 14f)).AddComponent<MeshRenderer>();
			MeshRenderer bg1 = Kit.Obj("BG1", field.transform, new Vector3(5f, 5f, 14f)).AddComponent<MeshRenderer>();
			bv.BGRendarer = new MeshRenderer[] { bg0, bg1 };
			bc.grandObj = Kit.Obj("PlayerGrand", null, new Vector3(GlobalParam.PlayerBossPos.x + 1f, 0.01f, 4f));
			Kit.Tween<TweenPosition>(bc.grandObj, 1f);
			bv.GrandRendarer = new MeshRenderer[] { groundRenderer, bc.grandObj.AddComponent<MeshRenderer>() };
			bc.playerGrandObj = Kit.Sprite("PlayerGrandLight", ui).gameObject;
			TweenAlpha glow = Kit.Tween<TweenAlpha>(bc.playerGrandObj, 0.5f);
			glow.from = 0f;
			glow.to = 0.6f;

			// Fortresses (inactive: Awake shows the ones the mission uses) and treasuries between them.
			Material[] castle = { Mat("Castle_Player"), Mat("Castle_Enemy") };
			GameObject chest = Chest(set, ui.gameObject.layer);
			GameObject hpPanel = Kit.Obj("HPPanel", ui);
			GameObject[] panel = { Kit.Obj("TextPanelPlayer", ui), Kit.Obj("TextPanelEnemy", ui) };
			bc.baseObj = new GameObject[5];
			bc.safeBaseObj = new GameObject[4];
			for (int i = 0; i < 5; i++)
			{
				float x = FortressX + 5f * i;
				bc.baseObj[i] = Fortress("Fortress" + i, new Vector3(x, 0f, 3f), false, i, 9, set, bc, hpPanel, panel, chest, castle);
				if (i < 4) bc.safeBaseObj[i] = Fortress("Treasury" + i, new Vector3(x + 2.5f, 0f, 1.5f), true, i, 4, set, bc, hpPanel, panel, chest, castle);
			}
			bc.wavePos = new float[] { -11.5f, -6.5f, -1.5f, 3.5f };

			// Unit spawning: prefabs for every unit, the enemy band around the general's default place, the field's depth.
			set.WireUnitGenerate(ug);
			ug.HPpanel = hpPanel;
			ug.panel = panel;
			ug.torejarBox = chest;
			ug.XPosLimit = new float[] { GlobalParam.EnemyBossDefaltPos.x - 2f, GlobalParam.EnemyBossDefaltPos.x + 1f };
			ug.YPosLimit = new float[] { 0f, 0f };
			ug.ZPosLimit = new float[] { 1.5f, 5f };

			BattleUI(ui, bc, bv, ug);
			BattleResultUI.Build(ui, bc);
		}

		static void BattleUI(Transform ui, BattleControoler bc, BattleView bv, UnitGenerate ug)
		{
			GameObject top = Kit.Obj("BattleUI", ui);
			Transform t = top.transform;

			// The black sheet Awake shows at the start fades out (BattleControoler.HideBlackSeet is left to a binding).
			bc.blackSeet = Kit.Sprite("BlackSeet", t, "black").gameObject;
			TweenAlpha fadeIn = Kit.Tween<TweenAlpha>(bc.blackSeet, 1f);
			fadeIn.from = 1f;
			fadeIn.to = 0f;
			fadeIn.enabled = true;
			bc.blackSeet.SetActive(false);

			UILabel sp = Kit.Label("SPLabel", t, "0");
			Kit.Tween<TweenScale>(sp.gameObject, 0.2f).from = Vector3.one * 1.4f;
			bv.costLavel = sp;
			ug.costLavel = sp.gameObject;
			bv.gameTimeLavel = Kit.Label("TimeLabel", t, "00");
			bv.nowUnitLabel = Kit.Label("UnitNumLabel", t, "0/0");
			bv.unitNumColor = new Color[] { Color.white, Color.red };
			bv.charaIcon = Kit.Sprite("EnemyGeneralIcon", t);
			bv.charaName = Kit.Label("EnemyGeneralName", t);

			GameObject gameText = Kit.Label("GameText", t).gameObject;
			TweenScale pop = Kit.Tween<TweenScale>(gameText, 0.5f);
			pop.from = Vector3.one * 2f;
			pop.to = Vector3.one;
			gameText.SetActive(false);
			bv.GameText = gameText;
			bv.textColor = new Color[] { new Color(1f, 0.95f, 0.5f, 1f), new Color(0.9f, 0.5f, 0.1f, 1f) };
			bv.gametextDurationTime = new float[] { 0.5f, 0.3f };

			ug.BossHPBar = new UISlider[] { Kit.Slider("PlayerGeneralHP", t), Kit.Slider("EnemyGeneralHP", t) };

			// Reinforcements: the call button, its mode label, the speed button with its two icons.
			GameObject call = Kit.Button("CallUnitButton", t);
			bc.callunitButtonLavel = call.GetComponentInChildren<UILabel>();
			bc.callUnitButtonTextJP = new string[] { "援軍", "戻る" };
			bc.callUnitButtonTextEn = new string[] { "Call", "Back" };
			bc.callUnitLabel = Kit.Label("CallUnitLabel", t, "出撃させる場所をタップ").gameObject;
			bc.callUnitLabel.SetActive(false);
			GameObject speed = Kit.Obj("GameSpeedButton", t);
			speed.AddComponent<UISprite>();
			speed.AddComponent<UIButton>();
			bc.gameSpeedButtonIcon = new GameObject[] { Kit.Sprite("SpeedX1", speed.transform, "speed1").gameObject, Kit.Sprite("SpeedX18", speed.transform, "speed2").gameObject };
			bc.gameSpeedButtonIcon[1].SetActive(false);

			UILabel chain = Kit.Label("ChainLabel", t);
			TweenAlpha fade = Kit.Tween<TweenAlpha>(chain.gameObject, 1.5f);
			fade.from = 1f;
			fade.to = 0f;
			Kit.Tween<TweenScale>(chain.gameObject, 0.2f).from = Vector3.one * 1.5f;
			chain.gameObject.SetActive(false);
			ug.chainLabel = chain;
			ug.chainTextColor = new Color[] { new Color(1f, 0.8f, 0.2f, 1f), Color.red };

			// Six unit buttons under one panel: icon, level, SP cost (in the mode), gauge, stand-by label.
			GameObject buttons = Kit.Obj("UnitButtons", t);
			ug.unitButton = new UIButton[6];
			ug.unitSprite = new UISprite[6];
			ug.unitLevelLavel = new UILabel[6];
			ug.unitUseNumLavel = new UILabel[6];
			ug.unitChargeBar = new UISlider[6];
			ug.stanbyLabel = new GameObject[6];
			for (int i = 0; i < 6; i++)
			{
				GameObject b = Kit.Obj("UnitButton" + i, buttons.transform, new Vector3(-250f + 100f * i, -250f, 0f));
				b.AddComponent<UISprite>();
				ug.unitButton[i] = b.AddComponent<UIButton>();
				TweenPosition raise = Kit.Tween<TweenPosition>(b, 0.15f);
				raise.from = b.transform.localPosition;
				raise.to = b.transform.localPosition + new Vector3(0f, 20f, 0f);
				ug.unitSprite[i] = Kit.Sprite("Icon", b.transform);
				ug.unitLevelLavel[i] = Kit.Label("Level", b.transform);
				ug.unitUseNumLavel[i] = Kit.Label("Cost", b.transform);
				Kit.Tween<TweenScale>(ug.unitUseNumLavel[i].gameObject, 0.2f).from = Vector3.one * 1.3f;
				ug.unitUseNumLavel[i].gameObject.SetActive(false);
				ug.unitChargeBar[i] = Kit.Slider("Gauge", b.transform, 0f);
				UILabel stanby = Kit.Label("Standby", b.transform);
				TweenScale stanbyPop = Kit.Tween<TweenScale>(stanby.gameObject, 0.3f);
				stanbyPop.from = Vector3.one * 1.5f;
				stanbyPop.to = Vector3.one;
				stanby.gameObject.SetActive(false);
				ug.stanbyLabel[i] = stanby.gameObject;
			}
			// Grades 1..5 normal, then 1..5 short of SP.
			ug.UnitButtonColor = new Color[] {
				Color.white, new Color(0.6f, 1f, 0.6f, 1f), new Color(0.6f, 0.8f, 1f, 1f), new Color(1f, 0.6f, 1f, 1f), new Color(1f, 0.9f, 0.4f, 1f),
				Color.gray, new Color(0.3f, 0.5f, 0.3f, 1f), new Color(0.3f, 0.4f, 0.5f, 1f), new Color(0.5f, 0.3f, 0.5f, 1f), new Color(0.5f, 0.45f, 0.2f, 1f) };
			ug.buttonColor = new Color[] { Color.white, Color.gray };
			ug.costColor = new Color[] { Color.red, Color.white };
			ug.stanbyColor = new Color[] { Color.white, Color.yellow, Color.black, Color.gray, Color.red, Color.black };

			ug.tyutorealHand = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				ug.tyutorealHand[i] = Kit.Sprite("TyutorealHand" + i, t, "hand").gameObject;
				ug.tyutorealHand[i].SetActive(false);
			}

			// The item banner: name text, icon and "New" label, in and out animations.
			GameObject plate = Kit.Obj("GetItemPlate", t);
			plate.AddComponent<Animation>();
			GetItemPlate gip = plate.AddComponent<GetItemPlate>();
			gip.text = Kit.Label("Text", plate.transform);
			Kit.Tween<TweenScale>(gip.text.gameObject, 0.3f).style = UITweener.Style.PingPong;
			gip.itemIcon = Kit.Sprite("Icon", plate.transform);
			gip.newLavel = Kit.Label("New", plate.transform, "New!").gameObject;
			gip.soundControoler = bc.soundControoler;
			plate.SetActive(false);
			bv.getItemShowPlate = plate;
		}

		// A fortress (baseFlg; it falls at the hit after HP, bases taking 1 a hit) or a treasury (attackBaseFlg), both enemy-held and inactive.
		static GameObject Fortress(string name, Vector3 pos, bool treasury, int index, int hp, UnitPrefabSet set, BattleControoler bc,
			GameObject hpPanel, GameObject[] panel, GameObject chest, Material[] castle)
		{
			GameObject root = Kit.Obj(name, null, pos);
			root.AddComponent<Rigidbody>();
			root.AddComponent<Animator>();
			CharacterControoler cc = root.AddComponent<CharacterControoler>();
			GameObject hit = Kit.Obj(treasury ? "HitCollider" : "BaseHitCollider", root.transform);
			BoxCollider box = hit.AddComponent<BoxCollider>();
			box.center = new Vector3(0f, 0.75f, 0f);
			box.size = new Vector3(1.5f, 1.5f, 1.5f);
			GameObject attack = Kit.Obj("AttackCollider", root.transform);
			attack.AddComponent<BoxCollider>();
			attack.SetActive(false);
			MeshRenderer model = Kit.Obj("Model", root.transform).AddComponent<MeshRenderer>();
			if (!treasury) model.material = castle[1];
			set.WireBase(cc);
			cc.HitCollider = hit;
			cc.AttackCollider = attack;
			cc.baseFlg = !treasury;
			cc.attackBaseFlg = treasury;
			cc.baseIndex = index;
			cc.HP = hp;
			cc.unitType = 1;
			cc.cassleMaterial = castle;
			cc.battleControoler = bc;
			cc.HPpanel = hpPanel;
			cc.panel = panel;
			cc.torejarBox = chest;
			root.SetActive(false);
			return root;
		}

		// The treasure chest prefab and the item icon it sends up.
		static GameObject Chest(UnitPrefabSet set, int uiLayer)
		{
			GameObject icon = Kit.Prefab("DropItemIcon");
			icon.layer = uiLayer;
			icon.AddComponent<UISprite>().depth = 10;
			Kit.Tween<TweenPosition>(icon, 1f);
			DropItemMove move = icon.AddComponent<DropItemMove>();
			move.glow = Kit.Sprite("Glow", icon.transform, "glow");
			move.reartyColor = new Color[] { Color.white, Color.green, Color.blue, Color.magenta, Color.yellow, Color.red };

			GameObject chest = Kit.Prefab("TorejarBox");
			chest.AddComponent<MeshRenderer>();
			Kit.Tween<TweenPosition>(chest, 0.5f);
			TorejyarBox box = chest.AddComponent<TorejyarBox>();
			box.torejyarMaterial = new Material[] { Mat("Box_Closed0"), Mat("Box_Closed1"), Mat("Box_Open0"), Mat("Box_Open1") };
			box.goldEff = set.GoldEff;
			box.getItemIcon = icon;
			return chest;
		}

		static Material Mat(string name)
		{
			return new Material(name);
		}
	}
}
