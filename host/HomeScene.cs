// The Home scene as its scene file holds it: the town map with its camera and wandering soldiers, the hire screen,
// the bonus windows with the ad objects, formation, unit detail and equipment, training and level-up, help, skill
// and item collection windows. Windows the scripts open start inactive.
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Build creates and wires every Home scene object, and the private helpers below each make one
	/// repeated piece: a soldier, a unit card, a hidden window, a pop-up banner, a particle object
	/// or a menu button.
	/// </summary>
	public static class HomeScene
	{
		/// <summary>
		/// Five grade colours, from grey up to gold. The unit detail window and the unit card share
		/// this one array instance through four fields, so changing an entry here recolours every
		/// one of them.
		/// </summary>
		static readonly Color[] Grades = { new Color(0.6f, 0.6f, 0.6f), new Color(0.3f, 0.8f, 0.3f), new Color(0.3f, 0.5f, 1f), new Color(0.8f, 0.3f, 0.9f), new Color(1f, 0.8f, 0.2f) };

		/// <summary>
		/// Needs CommonScene.Build to have run first: UIRoot and MainCamera are read here and would
		/// still be null otherwise. The UnitPrefabSet returned by Register is what Soldier clones
		/// its models and HP bars from.
		/// </summary>
		public static void Build()
		{
			Transform ui = CommonScene.UIRoot;
			UnitPrefabSet units = UnitPrefabs.Register();

			// One sound object, handed to the hire screen, dialog, detail window, unit lists,
			// level-up window and bonus window.
			SoundController sound = Kit.Sound("home_bgm");

			// The town camera scrolls over the map within homeMapPos (maxX, minX, maxY, minY).
			GameObject town = CommonScene.MainCamera.gameObject;
			// Moves the camera that CommonScene placed at (0, 6, -12). The new start x 0 and y 6
			// fall inside the limits set two lines below: x between -4 and 4, y between 4 and 8.
			town.transform.position = new Vector3(0f, 6f, 6f);
			ScorpController scorp = town.AddComponent<ScorpController>();
			scorp.camera = town;
			scorp.moveSpeedNormal = 0.05f;
			scorp.homeMapPos = new float[] { 4f, -4f, 8f, 4f };

			// Soldiers walking on the map, each with its HP bar; the first is the visitor who can be hired.
			GameObject[] soldiers = { Soldier("Visitor", 5, units, ui), Soldier("Soldier1", 1, units, ui), Soldier("Soldier2", 2, units, ui) };

			// The camera that shows a unit's model in the hire and detail windows, and the places the model stands.
			GameObject charaCamera = Kit.Obj("CharaCamera", null, new Vector3(0f, 101f, -6f));
			// Sees only the Player layer. Depth 3 draws it after the UI camera (1) and the
			// viewport camera (2), so the unit model appears over the windows. It starts inactive.
			Camera cc = charaCamera.AddComponent<Camera>();
			cc.cullingMask = 1 << LayerMask.NameToLayer("Player");
			cc.depth = 3;
			charaCamera.SetActive(false);
			// The hire spot and the two detail-window spots sit at height 100, in the band
			// CharaCamera looks at from (0, 101, -6), apart from the town map.
			GameObject srchUnitPos = Kit.Obj("SrchUnitPos", null, new Vector3(0f, 100f, 0f));
			GameObject[] unitObjPos = { Kit.Obj("UnitObjPos0", null, new Vector3(-1.5f, 100f, 0f)), Kit.Obj("UnitObjPos1", null, new Vector3(1.5f, 100f, 0f)) };

			// Positions are in UI pixels, since the root is scaled by 2 / Screen.height. The menu
			// sits on the right at x 380, the unit icon top-left, the guide bottom-left.
			GameObject homeButtons = Kit.Obj("HomeButtons", ui, new Vector3(380f, 0f, 0f));
			GameObject unitIconPanel = Kit.Obj("UnitIconPanel", ui, new Vector3(-380f, 250f, 0f));
			Kit.Sprite("Icon", unitIconPanel.transform, "icon_unit");
			GameObject guide = Kit.Obj("Guide", ui, new Vector3(-250f, -250f, 0f));
			Kit.Sprite("Face", guide.transform, "guide");
			UILabel messege = Kit.Label("Messege", guide.transform);
			// This one typewriter label is given to both the hire screen (messegeText) and the
			// detail window, so both write to the same guide bubble.
			messege.gameObject.AddComponent<TypewriterEffect>();

			// SrchControoler and HomeController share one object. SendMessage calls the named
			// method on every script of the object, so buttons targeting homeObj reach whichever
			// of the two defines it.
			GameObject homeObj = Kit.Obj("Home", ui);
			SrchControoler srch = homeObj.AddComponent<SrchControoler>();
			HomeController home = homeObj.AddComponent<HomeController>();
			// The unit window is made with Kit.Obj and stays active. The windows after it go
			// through Window and start hidden; their scripts' Awake waits until they are first
			// shown.
			UnitWindowController uwc = Kit.Obj("UnitWindow", ui).AddComponent<UnitWindowController>();
			JugeButtonController juge = Window("JugeButton", ui).AddComponent<JugeButtonController>();
			UnitDetealWindow deteal = Window("UnitDetealWindow", ui).AddComponent<UnitDetealWindow>();
			ItemWindowControoler itemWindow = Window("ItemWindow", ui).AddComponent<ItemWindowControoler>();
			QuiteCheckWindowControoler quiteCheck = Window("ItemChoiceWindow", ui).AddComponent<QuiteCheckWindowControoler>();
			ArratWindow arrat = Window("ArratWindow", ui).AddComponent<ArratWindow>();
			TraningControoler traning = Window("TraningWindow", ui).AddComponent<TraningControoler>();

			// Hire screen.
			GameObject effect = Window("GetEffect", ui);
			// The hire effect's label slides in from x -600 to 0 over 0.5 s.
			UILabel effectLabel = Kit.Label("Label", effect.transform);
			TweenPosition effectTween = Kit.Tween<TweenPosition>(effectLabel.gameObject, 0.5f);
			effectTween.from = new Vector3(-600f, 0f, 0f);
			effectTween.to = Vector3.zero;
			// Parented to the UI root, not the menu. It sends ShowUnitDeteal with no argument, and
			// starts hidden.
			SceneButton detealButton = HomeButton("UnitDetealButton", ui.gameObject, "Info", homeObj, "ShowUnitDeteal");
			detealButton.gameObject.SetActive(false);
			srch.jugeButtonController = juge;
			srch.unitIconPanel = unitIconPanel;
			srch.unitDetealWindow = deteal;
			srch.tapObj = soldiers[0];
			srch.soundControoler = sound;
			srch.effect = effect;
			srch.messegeText = messege;
			srch.srchUnitObj = srchUnitPos;
			// A particle object parented to the spot where the hired unit's model stands.
			srch.instanceEff = Effect("InstanceEff", srchUnitPos.transform);
			srch.unitDetealButton = detealButton.gameObject;
			srch.characterMessegeObj = guide;
			srch.charaCamera = charaCamera;
			srch.unitDetealWindowPos = Kit.Obj("UnitDetealWindowPos", ui, new Vector3(150f, 0f, 0f));
			srch.menuButton = homeButtons;
			// The hire screen's back sheet: hidden by Window here, shown by the visitor's button.
			srch.backSeet = Window("SrchBackSeet", ui);
			srch.backSeet.AddComponent<UISprite>();
			// Hire sends GoldPayDo to the Home object with no argument.
			HomeButton("HireButton", srch.backSeet, "Hire", homeObj, "GoldPayDo");
			// Tapping the visitor opens the hire screen that CloseSrchWindow closes again.
			SceneButton visit = soldiers[0].AddComponent<SceneButton>();
			// On a tap it first shows the hire screen, then hides the visitor and the unit icon
			// panel, then calls ShowVisitUnit.
			visit.open = new[] { srch.backSeet };
			visit.hide = new[] { soldiers[0], unitIconPanel };
			visit.target = homeObj;
			visit.method = "ShowVisitUnit";
			// Soldier set the visitor's unitID to 5, so ShowVisitUnit receives 5.
			visit.value = soldiers[0].GetComponent<CharacterControoler>().unitID;
			// The town soldiers in creation order, the visitor at index 0.
			home.charaPrefab = soldiers;
			home.arratWindow = arrat.gameObject;

			// The yes/no and message dialog.
			juge.messegeText = Kit.Label("Text", juge.transform);
			// Kit.Button returns the button's GameObject, which is what these dialog fields hold.
			juge.yesButton = Kit.Button("YesButton", juge.transform, "Yes");
			juge.noButton = Kit.Button("NoButton", juge.transform, "No");
			juge.closeButton = Kit.Button("CloseButton", juge.transform, "Close");
			juge.soundControoler = sound;
			juge.unitDetealWindow = deteal;
			juge.srchControoler = srch;

			// Unit detail window.
			Transform d = deteal.transform;
			deteal.nameText = Kit.Label("Name", d);
			deteal.AtkText = Kit.Label("Atk", d);
			deteal.DefText = Kit.Label("Def", d);
			deteal.HPText = Kit.Label("HP", d);
			deteal.moveSpeedText = Kit.Label("MoveSpeed", d);
			deteal.attackSpeedText = Kit.Label("AttackSpeed", d);
			deteal.unitChargeTime = Kit.Label("ChargeTime", d);
			deteal.SkillNameText = Kit.Label("SkillName", d);
			deteal.SkillDetealText = Kit.Label("SkillDeteal", d);
			deteal.SkillCTText = Kit.Label("SkillCT", d);
			deteal.LevelText = Kit.Label("Level", d);
			deteal.ItemLabel = new UILabel[] { Kit.Label("Item0", d), Kit.Label("Item1", d) };
			deteal.itemIconSprite = new UISprite[] { Kit.Sprite("Item0Icon", d), Kit.Sprite("Item1Icon", d) };
			// Index 0 and 1 are the Change buttons of the two item slots, matching ItemLabel and
			// itemIconSprite; index 2 is the level-up button.
			deteal.equipButton = new UIButton[] {
				Kit.Button("EquipButton0", d, "Change").GetComponent<UIButton>(),
				Kit.Button("EquipButton1", d, "Change").GetComponent<UIButton>(),
				Kit.Button("LevelUpButton", d, "Level UP").GetComponent<UIButton>() };
			// One mark per column of JobQuiteData's second dimension, each with a child label. A
			// zero-width table gives an empty array.
			int marks = UnitData.JobQuiteData.GetLength(1);
			deteal.quiteMark = new GameObject[marks];
			for (int i = 0; i < marks; i++)
			{
				deteal.quiteMark[i] = Kit.Sprite("QuiteMark" + i, d, "mark").gameObject;
				Kit.Label("Label", deteal.quiteMark[i].transform);
			}
			deteal.attackRangeLabel = Kit.Label("AttackRange", d);
			deteal.typeLabel = Kit.Label("Grade", d);
			deteal.typeSprite = Kit.Sprite("GradeSprite", d);
			deteal.costLabel = Kit.Label("Cost", d);
			deteal.expBar = Kit.Slider("ExpBar", d, 0f);
			deteal.unitGreadColor = Grades;
			// Banner gives both effects a scale pop. The +1 also gets a rise to (0, 60, 0) over 1
			// s, so it grows and floats up.
			deteal.levelUpObj = Banner("LevelUp", d, "LEVEL UP!");
			deteal.getDevelopPointEff = Banner("DevelopPointEff", d, "+1");
			Kit.Tween<TweenPosition>(deteal.getDevelopPointEff, 1f).to = new Vector3(0f, 60f, 0f);
			deteal.messegeText = messege;
			deteal.guideChara = guide;
			deteal.charaCamera = charaCamera;
			deteal.unitObjPos = unitObjPos;
			deteal.soundControoler = sound;
			deteal.itemWindow = itemWindow.gameObject;
			deteal.itemWindowControoler = itemWindow;
			deteal.ItemChoiceWindow = quiteCheck.gameObject;
			deteal.ArrartWindow = arrat.gameObject;
			deteal.jugeButtonControoler = juge;
			deteal.srchControoler = srch;
			deteal.unitWndowControoler = uwc;
			// The skill window's Close sends "Close" to the window itself. The Skill button has no
			// target, so it only opens the window.
			GameObject skillWindow = Window("SkillDetealWindow", ui);
			skillWindow.AddComponent<SkillDetealWindow>();
			HomeButton("CloseButton", skillWindow, "Close", skillWindow, "Close");
			Kit.Button("SkillButton", d, "Skill").AddComponent<SceneButton>().open = new[] { skillWindow };

			// Item list for a slot, and the equip check window.
			Transform iw = itemWindow.transform;
			// The equip item list: its grid stacks rows 80 apart, and Remove is kept as outButton.
			itemWindow.backSeet = Kit.Sprite("BackSeet", iw).gameObject;
			itemWindow.titleText = Kit.Label("Title", iw);
			itemWindow.grid = Kit.Obj("Grid", iw);
			itemWindow.grid.AddComponent<UIGrid>().cellHeight = 80f;
			itemWindow.outButton = Kit.Button("OutButton", iw, "Remove");
			Kit.Button("CloseButton", iw, "Back");
			itemWindow.unitDetealWindow = deteal;
			// The row template for that list: a button with Icon, Name and Num children and no
			// script of its own.
			GameObject itemButton = Kit.Prefab("ItemButton");
			itemButton.AddComponent<UIButton>();
			Kit.Sprite("Icon", itemButton.transform);
			Kit.Label("Name", itemButton.transform);
			Kit.Label("Num", itemButton.transform);
			itemWindow.itemButtonPrefab = itemButton;
			quiteCheck.itemNameText = new UILabel[] { Kit.Label("NowItem", quiteCheck.transform), Kit.Label("NewItem", quiteCheck.transform) };
			quiteCheck.itemIconSprite = new UISprite[] { Kit.Sprite("NowItemIcon", quiteCheck.transform), Kit.Sprite("NewItemIcon", quiteCheck.transform) };

			// Formation and soldier list.
			GameObject menberList = Window("MenberListWindow", ui);
			// Both list windows start hidden. Only the unit grid gets a UIGrid (rows 80 apart);
			// the member grid is a bare object.
			GameObject unitList = Window("UnitListWindow", ui);
			uwc.menberListWindow = menberList;
			uwc.unitListWindow = unitList;
			uwc.titleText = Kit.Label("Title", menberList.transform);
			uwc.windowTitle = Kit.Label("Title", unitList.transform);
			// One sort label per window, each read from its button's first child.
			uwc.sortText = new UILabel[] { ButtonLabel(Kit.Button("SortButton", menberList.transform)), ButtonLabel(Kit.Button("SortButton", unitList.transform)) };
			Kit.Button("AllClearButton", menberList.transform, "Clear");
			Kit.Button("CloseButton", menberList.transform, "Close");
			uwc.dismistButton = Kit.Button("DismistButton", unitList.transform, "Dismiss");
			uwc.tab = new UIButton[3];
			uwc.tabLavel = new UILabel[3];
			// Tab text by index: 0 All, 1 Melee, 2 Ranged, matching tab and tabLavel.
			string[] tabText = { "All", "Melee", "Ranged" };
			for (int i = 0; i < 3; i++)
			{
				GameObject tab = Kit.Button("Tab" + i, unitList.transform, tabText[i]);
				uwc.tab[i] = tab.GetComponent<UIButton>();
				uwc.tabLavel[i] = ButtonLabel(tab);
			}
			uwc.tabColor = new Color[] { Color.white, Color.black, Color.gray, Color.white };
			// The same two colours as UnitPlate's buttonColor, but a separate array.
			uwc.buttonColor = new Color[] { new Color(1f, 0.6f, 0.2f), Color.black };
			GameObject grid0 = Kit.Obj("MenberGrid", menberList.transform, new Vector3(0f, 160f, 0f));
			GameObject grid1 = Kit.Obj("UnitGrid", unitList.transform, new Vector3(0f, 160f, 0f));
			grid1.AddComponent<UIGrid>().cellHeight = 80f;
			uwc.Grid = new GameObject[] { grid0, grid1 };
			// One StartPlate per grid, in the same order as Grid: member list first, unit list
			// second.
			uwc.startPlate = new GameObject[] { Kit.Obj("StartPlate", grid0.transform), Kit.Obj("StartPlate", grid1.transform) };
			uwc.margin = 0.25f;
			uwc.generatePlate = UnitPlatePrefab();
			uwc.unitDetealLightPosObj = Kit.Obj("UnitDetealLightPos", ui, new Vector3(-150f, 0f, 0f));
			uwc.traningControoler = traning;
			uwc.soundControoler = sound;
			uwc.HomeButtons = homeButtons;
			uwc.jugeButton = juge.gameObject;
			uwc.jugeControoler = juge;
			uwc.detealWindow = deteal.gameObject;
			uwc.arratWindow = arrat.gameObject;
			uwc.menberCheckWindowControoler = Window("MenberCheckWindow", ui).AddComponent<MenberCheckWindowControoler>();
			// The detail window gets both list windows back, so either side can reach the other.
			deteal.unitListWindow = unitList;
			deteal.teamWindow = menberList;

			// Training: the trainer's lines, the level-up window and its effect.
			traning.text = Kit.Label("Text", traning.transform);
			traning.text.gameObject.AddComponent<TypewriterEffect>();
			traning.unitWindowControoler = uwc;
			Kit.Button("CloseButton", traning.transform, "Close");
			// The level-up window object stays active under the hidden training window. Only its
			// back sprite, which holds all its widgets, starts hidden.
			UnitLevelUPWindow levelUp = Kit.Obj("LevelUpWindow", traning.transform).AddComponent<UnitLevelUPWindow>();
			GameObject levelUpBack = Kit.Sprite("BackSprite", levelUp.transform).gameObject;
			levelUpBack.SetActive(false);
			levelUp.backSprite = levelUpBack;
			levelUp.titleText = Kit.Label("Title", levelUpBack.transform);
			// Before/after pairs; WindowOpen sizes its status arrays by half the count and reads index 5.
			levelUp.text = new UILabel[12];
			for (int i = 0; i < 12; i++) levelUp.text[i] = Kit.Label("Text" + i, levelUpBack.transform);
			levelUp.GoldLabel = Kit.Label("Gold", levelUpBack.transform);
			Kit.Button("YesButton", levelUpBack.transform, "Yes");
			Kit.Button("NoButton", levelUpBack.transform, "No");
			// Three colours by index: green, red, white.
			levelUp.color = new Color[] { Color.green, Color.red, Color.white };
			levelUp.soundContorooler = sound;
			levelUp.traningControoler = traning;
			// The level-up effect starts hidden. Its LevelUpEffect script points back at training,
			// the same as the level-up window.
			GameObject levelUpEff = Effect("LevelUpEff", traning.transform);
			levelUpEff.SetActive(false);
			levelUpEff.AddComponent<LevelUpEffect>().traningControoler = traning;
			levelUp.LevelUpEff = levelUpEff;
			traning.LevelUpWindow = levelUp.gameObject;

			// Bonus windows: ad video and Twitter, with the ad objects.
			Transform a = arrat.transform;
			// Bonus window parts. buttonText is the label of the same button the ad controller
			// uses as adMovieButton.
			arrat.backSprite = Kit.Sprite("BackSprite", a).gameObject;
			arrat.titleText = Kit.Label("Title", a);
			arrat.text = Kit.Label("Text", a);
			GameObject arratButton = Kit.Button("Button", a);
			arrat.buttonText = ButtonLabel(arratButton);
			Kit.Button("CloseButton", a, "Close");
			arrat.socialContrroler = arrat.gameObject.AddComponent<SocialController>();
			// The ad objects live outside the UI root. The Unity Ads child and the ADController
			// hold references to each other both ways.
			GameObject adObj = Kit.Obj("ADController");
			adObj.AddComponent<GoogleMobileAdBanner>();
			ADController ad = adObj.AddComponent<ADController>();
			UnityAdsButton ads = Kit.Obj("UnityAds", adObj.transform).AddComponent<UnityAdsButton>();
			ads.aDController = ad;
			ad.unityAdsButton = ads;
			ad.adMovieButton = arratButton;
			ad.arratWindow = arrat;
			// A hidden window with fixed text, for when no ad video is available.
			ad.adDefeatWindow = Window("AdDefeatWindow", ui);
			Kit.Label("Text", ad.adDefeatWindow.transform, "No video to show now.");
			Kit.Button("CloseButton", ad.adDefeatWindow.transform, "Close");
			arrat.adMob = adObj;
			arrat.aDController = ad;
			arrat.soundController = sound;
			arrat.homeControoler = home;

			// Help.
			HelpControoler help = Kit.Obj("Help", ui).AddComponent<HelpControoler>();
			// Both help windows hang under the Help object and start hidden.
			help.helpListWindow = Window("HelpListWindow", help.transform);
			help.titleLabel = new UILabel[12];
			// Twelve topic buttons. Each title label is the button's first child.
			for (int i = 0; i < 12; i++) help.titleLabel[i] = ButtonLabel(Kit.Button("Topic" + i, help.helpListWindow.transform));
			// With no target, OnClick hides the topic list and then returns before sending
			// anything.
			HomeButton("CloseButton", help.helpListWindow, "Close", null, null).hide = new[] { help.helpListWindow };
			help.textWindow = Window("TextWindow", help.transform);
			help.TitleLabel = Kit.Label("Title", help.textWindow.transform);
			help.TextLabel = Kit.Label("Text", help.textWindow.transform);
			help.nextButton = Kit.Button("NextButton", help.textWindow.transform, "Next");
			help.backButton = Kit.Button("BackButton", help.textWindow.transform, "Back");

			// Item collection with its detail window and icon prefab.
			ItemColectionWindowControoler colection = Window("ItemColectionWindow", ui).AddComponent<ItemColectionWindowControoler>();
			colection.itemGrid = Kit.Obj("Grid", colection.transform);
			colection.itemGrid.AddComponent<UIGrid>().cellHeight = 80f;
			// Unlike the battle result's icon, this prefab's sprite is on the root object itself,
			// not on a child.
			GameObject icon = Kit.Prefab("ItemIcon");
			icon.AddComponent<UIButton>();
			ItemIcon itemIcon = icon.AddComponent<ItemIcon>();
			itemIcon.itemIconSprite = icon.AddComponent<UISprite>();
			itemIcon.getNumLavel = Kit.Label("Num", icon.transform);
			colection.itemIcon = icon;
			HomeButton("CloseButton", colection.gameObject, "Close", null, null).hide = new[] { colection.gameObject };
			ItemPlate plate = Window("ItemDetealWindow", ui).AddComponent<ItemPlate>();
			plate.nameLabel = Kit.Label("Name", plate.transform);
			plate.itemIconSprite = Kit.Sprite("Icon", plate.transform);
			plate.categoryLabel = Kit.Label("Category", plate.transform);
			// Close sends CloseItemDetealWindow to the collection window, not to the detail window
			// it sits on.
			HomeButton("CloseButton", plate.gameObject, "Close", colection.gameObject, "CloseItemDetealWindow");
			colection.itemDetealWindow = plate.gameObject;

			// The town menu: buttons whose On Click opens a window or passes a number.
			HomeButton("FormationButton", homeButtons, "Formation", uwc.gameObject, "ShowUnitWindow", 1).hide = new[] { homeButtons };
			// No value is given, so value stays int.MinValue and OpenTraningUnitWindow is sent
			// with no argument.
			SceneButton train = HomeButton("TrainingButton", homeButtons, "Training", uwc.gameObject, "OpenTraningUnitWindow");
			// The level-up window closes itself (NoButton, the effect's end); opening training shows it again.
			train.open = new[] { traning.gameObject, unitList, levelUp.gameObject };
			// No target: it only shows the collection window.
			HomeButton("CollectionButton", homeButtons, "Items", null, null).open = new[] { colection.gameObject };
			HomeButton("HelpButton", homeButtons, "Help", help.gameObject, "ShowHelpList");
			// Both buttons send ShowArrartWindow: 0 for the ad bonus, 1 for Twitter. The bonus
			// window keeps both button objects.
			arrat.adButton = HomeButton("AdButton", homeButtons, "Bonus", uwc.gameObject, "ShowArrartWindow", 0).gameObject;
			arrat.titterButton = HomeButton("TwitterButton", homeButtons, "Twitter", uwc.gameObject, "ShowArrartWindow", 1).gameObject;
		}

		// A unit prefab's clone walking on the map, with an HP bar (DespChenger) kept over it.
		static GameObject Soldier(string name, int unitID, UnitPrefabSet units, Transform ui)
		{
			// The prefab index comes from column 0 of the unit's UnitDatas row. For the visitor
			// that is UnitDatas[5, 0].
			GameObject go = Object.Instantiate(units.Units[UnitData.UnitDatas[unitID, 0]]);
			go.name = name;
			// The prefab must carry a CharacterControoler; without one, GetComponent returns null
			// and the next line throws.
			CharacterControoler cc = go.GetComponent<CharacterControoler>();
			cc.unitID = unitID;
			cc.playerFlg = true;
			GameObject hpBar = Object.Instantiate(units.HPBarPlayer);
			hpBar.name = name + "HPBar";
			// Setting parent keeps the clone's world scale. Under a root scaled 2 / Screen.height,
			// that makes the local scale Screen.height / 2 (360 at 720 pixels high), so the next
			// line resets it to one.
			hpBar.transform.parent = ui;
			hpBar.transform.localScale = Vector3.one;
			// UnitHUD keeps the bar over the soldier it targets.
			hpBar.GetComponent<UnitHUD>().target = go.transform;
			cc.HPBar = hpBar;
			return go;
		}

		// One card of the unit lists (UnitWindowController.generatePlate).
		static GameObject UnitPlatePrefab()
		{
			GameObject go = Kit.Prefab("UnitPlate");
			Transform t = go.transform;
			UnitPlate p = go.AddComponent<UnitPlate>();
			p.backPlateSprite = Kit.Sprite("BackPlate", t, "plate");
			p.nameText = Kit.Label("Name", t);
			// Six parameter labels, Param0 to Param5.
			p.paramText = new UILabel[6];
			for (int i = 0; i < 6; i++) p.paramText[i] = Kit.Label("Param" + i, t);
			p.LevelText = Kit.Label("Level", t);
			p.charaSprite = Kit.Sprite("CharaSprite", t);
			p.jobLabel = Kit.Label("Job", t);
			p.button = Kit.Button("Button", t);
			UILabel levelUpLabel = Kit.Label("LevelUpLabel", p.button.transform);
			// Index 0 is the button's own label, 1 the LevelUpLabel, 2 the GoldLabel nested inside
			// the level-up label.
			p.buttonText = new UILabel[] { ButtonLabel(p.button), levelUpLabel, Kit.Label("GoldLabel", levelUpLabel.transform) };
			p.infoButton = Kit.Button("InfoButton", t);
			p.menberMark = Kit.Sprite("MenberMark", t, "member").gameObject;
			p.posLabel = Kit.Label("PosLabel", t);
			Kit.Sprite("GradeSprite", p.posLabel.transform);
			p.defaltNumLabel = Kit.Label("DefaltNum", t);
			p.buttonColor = new Color[] { new Color(1f, 0.6f, 0.2f), Color.black };
			// The one shared Grades array serves all three grade colour fields.
			p.typeColor = Grades;
			p.typeColor2 = Grades;
			p.backSpriteColor = Grades;
			p.levelUpObj = Banner("LevelUp", t, "LEVEL UP!");
			p.getDevelopPointEff = Banner("DevelopPointEff", t, "+1");
			return go;
		}

		static UILabel ButtonLabel(GameObject button)
		{
			// Takes the first child's UILabel. That relies on Kit.Button putting its label first;
			// a button with no children makes GetChild throw.
			return button.transform.GetChild(0).GetComponent<UILabel>();
		}

		static GameObject Window(string name, Transform parent)
		{
			// Hidden before any script is added, so those scripts' Awake runs only when the window
			// is first shown, after Build has filled their fields.
			GameObject go = Kit.Obj(name, parent);
			go.SetActive(false);
			return go;
		}

		// A hidden label that pops up with a scale tween.
		static GameObject Banner(string name, Transform parent, string text)
		{
			GameObject go = Kit.Label(name, parent, text).gameObject;
			// A 0.3 s pop from scale zero to full size each time the tween plays.
			TweenScale tween = Kit.Tween<TweenScale>(go, 0.3f);
			tween.from = Vector3.zero;
			tween.to = Vector3.one;
			go.SetActive(false);
			return go;
		}

		static GameObject Effect(string name, Transform parent)
		{
			// A particle object under the given parent, where CommonScene's Effect places its
			// particle objects at a world position instead.
			GameObject go = Kit.Obj(name, parent);
			go.AddComponent<ParticleSystem>();
			return go;
		}

		/// <summary>
		/// The int.MinValue default means "send with no argument" to SceneButton.OnClick. Target
		/// and method may both be null for buttons that only open or hide objects.
		/// </summary>
		static SceneButton HomeButton(string name, GameObject parent, string text, GameObject target, string method, int value = int.MinValue)
		{
			SceneButton b = Kit.Button(name, parent.transform, text).AddComponent<SceneButton>();
			b.target = target;
			b.method = method;
			b.value = value;
			return b;
		}
	}

	/// <summary>
	/// Stands for an NGUI button's On Click list in the scene file, where it opens a window or passes a number
	/// (`tap NAME OnClick`): shows the open objects, hides the hide objects, then sends method (with value unless
	/// int.MinValue) to target.
	/// </summary>
	public class SceneButton : MonoBehaviour
	{
		/// <summary>
		/// Either list may be null. An object in both ends hidden, because hide runs after open.
		/// </summary>
		public GameObject[] open, hide;
		public GameObject target;
		public string method;
		/// <summary>
		/// Sentinel for "no argument", so int.MinValue itself can never be passed to the method.
		/// </summary>
		public int value = int.MinValue;

		void OnClick()
		{
			// Open runs first, then hide, so a button can show its window and hide its own parent
			// in one tap.
			if (open != null) foreach (GameObject go in open) go.SetActive(true);
			if (hide != null) foreach (GameObject go in hide) go.SetActive(false);
			// Without a target the click only shows and hides objects.
			if (target == null) return;
			// SendMessage without options requires a receiver, so a method name that target
			// doesn't define logs an error.
			if (value == int.MinValue) target.SendMessage(method);
			else target.SendMessage(method, value);
		}
	}
}
