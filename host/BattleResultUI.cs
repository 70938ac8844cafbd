// The Battle scene's result window (ResultController), its item grid, item icon prefab and item detail window,
// and the tutorial panel (TyutorealControoler) with its camera: all inactive until the battle opens them.
using UnityEngine;

namespace Host
{
	public static class BattleResultUI
	{
		/// <summary>Call once bc.battleView, soundControoler, unitGenerate (BossHPBar, unitButton, tyutorealHand) are set.</summary>
		public static void Build(Transform uiRoot, BattleControoler bc)
		{
			UnitGenerate ug = bc.unitGenerate;
			GameObject window = Kit.Obj("ResultWindow", uiRoot);
			ResultController rc = window.AddComponent<ResultController>();
			Transform w = window.transform;
			rc.battleControoler = bc;
			rc.battleView = bc.battleView;
			rc.soundControoler = bc.soundControoler;
			rc.playerBossHP = ug.BossHPBar[0];
			rc.charaButtonPanel = ug.unitButton[0].transform.parent.gameObject;

			rc.winLabel = Kit.Label("WinLabel", w);
			rc.winSprite = new UISprite[3];
			for (int i = 0; i < 3; i++) rc.winSprite[i] = Kit.Sprite("WinSprite" + i, w, "result_win" + i);
			rc.loseColor = new[] { new Color(0.3f, 0.3f, 0.6f, 1f), new Color(0.2f, 0.2f, 0.4f, 1f) };
			// S gold, A red, B blue, C green, D grey: top and bottom gradient each.
			rc.rankColor = new[] {
				new Color(1f, 0.95f, 0.4f, 1f), new Color(0.9f, 0.6f, 0.1f, 1f),
				new Color(1f, 0.5f, 0.5f, 1f), new Color(0.8f, 0.1f, 0.1f, 1f),
				new Color(0.5f, 0.7f, 1f, 1f), new Color(0.1f, 0.3f, 0.8f, 1f),
				new Color(0.6f, 1f, 0.6f, 1f), new Color(0.1f, 0.6f, 0.2f, 1f),
				new Color(0.8f, 0.8f, 0.8f, 1f), new Color(0.4f, 0.4f, 0.4f, 1f) };
			rc.rankLabel = Hidden(Kit.Label("RankLabel", w));
			rc.rankLabel.fontSize = 80;
			// The rank zooms in when it shows (the lose path switches the tween off).
			TweenScale zoom = Kit.Tween<TweenScale>(rc.rankLabel.gameObject, 0.3f);
			zoom.from = Vector3.one * 3f;
			zoom.enabled = true;
			rc.baseNumLabel = Hidden(Kit.Label("BaseNumLabel", w));
			rc.destroyNumLabel = Hidden(Kit.Label("DestroyNumLabel", w));
			rc.timeLimit = Hidden(Kit.Label("TimeLimitLabel", w));
			rc.levelLavel = Kit.Label("LevelLabel", w);
			rc.levelEXPLavel = Kit.Label("LevelEXPLabel", w);
			rc.developBar = Hidden(Kit.Slider("DevelopBar", w, 0f));
			rc.expBunas = Hidden(Kit.Label("ExpBonusLabel", w));
			rc.getGoldLabel = Hidden(Kit.Label("GetGoldLabel", w));
			rc.hintText = Hidden(Kit.Label("HintText", w));
			rc.levelUpObj = Kit.Obj("LevelUp", w);
			Kit.Label("Label", rc.levelUpObj.transform, "LEVEL UP!");
			TweenPosition up = Kit.Tween<TweenPosition>(rc.levelUpObj, 0.5f);
			up.from = new Vector3(0f, -40f, 0f);
			rc.levelUpObj.SetActive(false);

			// The star flies from the rank label to the level bar, then adds 10 country points.
			rc.starEff = Kit.Prefab("StarEff");
			rc.starEff.layer = uiRoot.gameObject.layer;
			rc.starEff.AddComponent<UISprite>().spriteName = "star";
			Kit.Tween<TweenPosition>(rc.starEff, 0.5f);

			rc.ItemGrid = Kit.Obj("ItemGrid", w);
			rc.ItemGrid.AddComponent<UIGrid>().cellHeight = 100f;
			rc.itemPlate = Kit.Prefab("ItemIcon");
			rc.itemPlate.layer = uiRoot.gameObject.layer;
			rc.itemPlate.AddComponent<UIButton>();
			ItemIcon icon = rc.itemPlate.AddComponent<ItemIcon>();
			icon.itemIconSprite = Kit.Sprite("Icon", rc.itemPlate.transform);
			icon.getNumLavel = Kit.Label("Num", rc.itemPlate.transform);

			rc.itemDtealWindow = ItemDetealWindow(w);

			rc.BlackEff = Kit.Sprite("BlackEff", w, "black").gameObject;
			TweenAlpha fade = Kit.Tween<TweenAlpha>(rc.BlackEff, 0.8f);
			fade.from = 1f;
			fade.to = 0f;
			rc.BlackEff.SetActive(false);
			window.SetActive(false);
			bc.resultWindow = window;

			GameObject panel = Kit.Obj("TyutorealPanel", uiRoot);
			TyutorealControoler tc = panel.AddComponent<TyutorealControoler>();
			tc.textLabel = Kit.Label("TyutorealText", panel.transform);
			tc.unitGenerate = ug;
			GameObject cam = Kit.Obj("TyutorealCamera", uiRoot);
			Camera camera = cam.AddComponent<Camera>();
			camera.orthographic = true;
			camera.orthographicSize = 1f;
			camera.cullingMask = 1 << uiRoot.gameObject.layer;
			camera.depth = 2;
			tc.tyutorealCamera = cam;
			panel.SetActive(false);
			cam.SetActive(false);
			bc.tyutorealPanel = panel;
			bc.tyutorealCamera = cam;
		}

		/// <summary>The item detail window (ItemPlate): name, icon and category, inactive.</summary>
		static GameObject ItemDetealWindow(Transform parent)
		{
			GameObject go = Kit.Obj("ItemDetealWindow", parent);
			ItemPlate plate = go.AddComponent<ItemPlate>();
			plate.itemIconSprite = Kit.Sprite("ItemIcon", go.transform);
			plate.nameLabel = Kit.Label("ItemName", go.transform);
			plate.categoryLabel = Kit.Label("ItemCategory", go.transform);
			go.SetActive(false);
			return go;
		}

		static T Hidden<T>(T c) where T : Component
		{
			c.gameObject.SetActive(false);
			return c;
		}
	}
}
