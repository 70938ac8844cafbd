// Blank placeholder unit prefabs "ch" + model number (UnitDatas column 0, three digits), built as the game's
// prefab would be, with the HUD, effect and attack prefabs the units and their builders use.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	public class UnitPrefabSet
	{
		public Dictionary<int, GameObject> Units = new Dictionary<int, GameObject>();
		public GameObject HPBarPlayer, HPBarEnemy, NumberText, SkillText;
		public GameObject SpornEff, HitEff, BuffEff, DebuffEff, HealEff, GoldEff, ObjBreakEff;
		public GameObject Shot, SkillShot, WideRange, SkillProbe;

		/// <summary>The HUD and effect prefabs UnitGenerate hands to every unit it spawns.</summary>
		public void WireUnitGenerate(UnitGenerate ug)
		{
			ug.HPbar = new GameObject[] { HPBarPlayer, HPBarEnemy };
			ug.numberText = NumberText;
			ug.skillText = SkillText;
			ug.SpornEff = SpornEff;
			ug.hitEff = HitEff;
			ug.buffEff = BuffEff;
			ug.debuffEff = DebuffEff;
			ug.healEff = HealEff;
			ug.goldEff = GoldEff;
		}

		/// <summary>A fortress or treasury: its Start instantiates HPBar itself; the rest as a unit holds them.</summary>
		public void WireBase(CharacterControoler cc)
		{
			cc.HPBar = HPBarEnemy;
			cc.numberText = NumberText;
			cc.skillText = SkillText;
			cc.SpornEff = SpornEff;
			cc.hitEff = HitEff;
			cc.buffEff = BuffEff;
			cc.debuffEff = DebuffEff;
			cc.healEff = HealEff;
			cc.goldEff = GoldEff;
			cc.objBreakEff = ObjBreakEff;
			cc.shotObj = Shot;
			cc.skillObj = SkillShot;
			cc.skillCollider = SkillProbe;
		}
	}

	public static class UnitPrefabs
	{
		/// <summary>Builds the prefabs for the scene being loaded (they die with it) and registers every unit prefab.</summary>
		public static UnitPrefabSet Register()
		{
			UnitPrefabSet set = new UnitPrefabSet();
			set.HPBarPlayer = HPBar("HPBarPlayer");
			set.HPBarEnemy = HPBar("HPBarEnemy");
			set.NumberText = NumberText();
			set.SkillText = Kit.Prefab("SkillText");
			set.SkillText.AddComponent<UILabel>().fontSize = 20;
			set.SkillText.AddComponent<UnitHUD>();
			// HUDs are on the UI layer: UnitHUD places them through the camera that draws it.
			foreach (GameObject hud in new[] { set.HPBarPlayer, set.HPBarEnemy, set.NumberText, set.SkillText }) hud.layer = LayerMask.NameToLayer("UI");
			set.SpornEff = Effect("SpornEff");
			set.HitEff = Effect("HitEff");
			set.BuffEff = Effect("BuffEff");
			set.DebuffEff = Effect("DebuffEff");
			set.HealEff = Effect("HealEff");
			set.GoldEff = Effect("GoldEff");
			set.ObjBreakEff = Effect("ObjBreakEff");

			set.WideRange = Kit.Prefab("WideRangeAttack");
			set.WideRange.AddComponent<WideRangeAttack>();
			set.WideRange.AddComponent<SphereCollider>().radius = 1.5f;
			set.Shot = Shot("Shot", set.WideRange);
			set.SkillShot = Shot("SkillShot", set.WideRange);
			set.SkillProbe = Kit.Prefab("SkillCollider");
			set.SkillProbe.AddComponent<SphereCollider>();

			int[,] units = UnitData.UnitDatas;
			for (int id = 0; id < units.GetLength(0); id++)
			{
				int model = units[id, 0];
				bool ranged = units[id, 7] != -1;
				GameObject unit;
				if (set.Units.TryGetValue(model, out unit))
				{
					// A model shared by a ranged row gets the ranged reach.
					if (ranged) Reach(unit, true);
					continue;
				}
				set.Units[model] = Unit(model, ranged, set);
			}
			return set;
		}

		static GameObject Unit(int model, bool ranged, UnitPrefabSet set)
		{
			string name = "ch" + model.ToString("D3");
			GameObject root = Kit.Prefab(name, name);
			root.AddComponent<Rigidbody>();
			root.AddComponent<Animator>();
			CharacterControoler cc = root.AddComponent<CharacterControoler>();

			// Child order matters: GetComponentInChildren<BoxCollider>() must find the hit collider first.
			GameObject hit = Kit.Obj("HitCollider", root.transform);
			BoxCollider hitBox = hit.AddComponent<BoxCollider>();
			hitBox.center = new Vector3(0f, 0.5f, 0f);
			hitBox.size = new Vector3(0.6f, 1f, 0.6f);

			// The attack probe: switched on 0.05 s of every 0.35 s by CheckCollider; reaches toward the
			// unit's front (local -x; player units are mirrored) and across the depth of the field.
			GameObject attack = Kit.Obj("AttackCollider", root.transform);
			attack.AddComponent<BoxCollider>();
			attack.SetActive(false);

			// The mesh child that Shake moves on a hit, and puts back at its local position.
			Kit.Obj("Model", root.transform).AddComponent<SkinnedMeshRenderer>();

			cc.HitCollider = hit;
			cc.AttackCollider = attack;
			cc.shotObj = set.Shot;
			cc.skillObj = set.SkillShot;
			cc.skillCollider = set.SkillProbe;
			cc.objBreakEff = set.ObjBreakEff;
			Reach(root, ranged);
			return root;
		}

		// Melee: 2 units ahead, 0.5 behind; ranged: 5 ahead. Both cover 4 units of depth either side.
		static void Reach(GameObject unit, bool ranged)
		{
			float ahead = ranged ? 5f : 2f;
			BoxCollider box = unit.GetComponent<CharacterControoler>().AttackCollider.GetComponent<BoxCollider>();
			box.center = new Vector3((0.5f - ahead) / 2f, 0.5f, 0f);
			box.size = new Vector3(ahead + 0.5f, 1f, 8f);
		}

		static GameObject HPBar(string name)
		{
			GameObject bar = Kit.Prefab(name);
			bar.AddComponent<UISlider>();
			Kit.Sprite("Foreground", bar.transform);
			UnitHUD hud = bar.AddComponent<UnitHUD>();
			hud.statsIcon = new UISprite[5];
			for (int i = 0; i < hud.statsIcon.Length; i++)
			{
				hud.statsIcon[i] = Kit.Sprite("StatsIcon" + i, bar.transform);
				hud.statsIcon[i].gameObject.SetActive(false);
			}
			bar.AddComponent<DespChenger>();
			return bar;
		}

		static GameObject NumberText()
		{
			GameObject text = Kit.Prefab("NumberText");
			text.AddComponent<UILabel>().fontSize = 20;
			TweenScale scale = Kit.Tween<TweenScale>(text, 0.2f);
			scale.from = new Vector3(1.5f, 1.5f, 1.5f);
			scale.to = Vector3.one;
			text.AddComponent<UnitHUD>();
			// MISS uses colour 8, so nine colours.
			text.AddComponent<TextLavel>().color = new Color[]
			{
				Color.white, Color.yellow, Color.green, Color.blue, new Color(1f, 0.5f, 0f, 1f),
				Color.cyan, Color.magenta, new Color(0.5f, 0f, 0.5f, 1f), Color.gray
			};
			return text;
		}

		static GameObject Effect(string name)
		{
			GameObject eff = Kit.Prefab(name);
			eff.AddComponent<ParticleSystem>();
			return eff;
		}

		static GameObject Shot(string name, GameObject wideRange)
		{
			GameObject shot = Kit.Prefab(name);
			shot.AddComponent<Rigidbody>();
			// Long in depth as the attack probe is, so a straight shot meets what the probe found.
			BoxCollider box = shot.AddComponent<BoxCollider>();
			box.size = new Vector3(0.6f, 1f, 8f);
			shot.AddComponent<ShotAttacks>().wideRangeObj = wideRange;
			return shot;
		}
	}
}
