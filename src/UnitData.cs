using UnityEngine;

/// <summary>
/// Unit tables. Every member is static; rows are unit IDs (UnitDatas, names), country levels
/// (CountryData), unit levels (UnitNeedEXP) and job IDs (JobQuiteData).
/// </summary>
public class UnitData : MonoBehaviour {

	/// <summary>
	/// One row per country level: 0 EXP to reach it, 1 unused, 2 unit level cap, 3 max SP, 4 max
	/// units on the field. Column 2 matches UnitDetealWindow's own cap of (level+1)*3.
	/// </summary>
	public static int[,] CountryData = new int[,]
	{
		{0,0,3,1000,5},
		{30,0,6,1200,6},
		{80,0,9,1400,6},
		{150,0,12,1600,7},
		{300,0,15,2000,8},
	};

	/// <summary>
	/// One row per unit ID.
	/// 0 model number ("ch"+D3 prefab, "Unit_"+n sprite), 1 HP, 2 Atk, 3 Def, 4 attack interval
	/// (x0.07 s), 5 move speed (/50), 6 SP cost (also gold and SP on a kill), 7 shot ID
	/// (ItemData.ShotAttackDatas row, -1 melee), 8 0 = chases the nearest foe (melee or
	/// mid-range), else a standing shooter and its starting stock, 9 skill ID, 10 skill chance
	/// in percent, 11 deploy time in tenths of a second (-1 none), 12 unused, 13/14 default
	/// items (13 of 3 or more: drops when killed), 15 job ID, 16 grade 1 to 5.
	/// 20 is the player's general, 42 and up have the long reach, 54 is the fortresses' attack.
	/// </summary>
	public static int[,] UnitDatas = new int[,]
	{
		{0,120,30,4,20,30,100,-1,0,0,10,40,0,0,9,0,1},	// 0 Recruit
		{1,150,34,5,16,28,120,-1,0,3,15,50,0,0,9,0,1},	// 1 Swordsman
		{2,90,32,3,24,28,140,1,2,6,10,60,0,0,18,1,2},	// 2 Archer
		{3,130,33,5,22,32,130,3,0,0,10,50,0,0,9,0,2},	// 3 Spearman
		{4,100,24,3,24,28,160,7,1,1,20,70,0,9,18,2,3},	// 4 Cleric
		{5,110,40,3,26,26,200,6,1,2,10,80,0,0,18,1,3},	// 5 Bomber
		{6,170,42,6,18,38,220,-1,0,5,15,70,0,0,9,0,4},	// 6 Knight
		{7,95,38,3,20,30,200,8,1,7,15,70,0,0,18,1,4},	// 7 Crossbowman
		{8,200,50,7,14,42,300,-1,0,4,2,90,0,0,9,0,5},	// 8 Champion
		{9,100,30,4,22,30,120,10,1,0,10,50,0,0,18,1,1},	// 9 Ranger
		{10,100,28,3,22,30,100,-1,0,0,10,40,0,27,36,0,1},	// 10 Goblin
		{11,80,28,2,24,28,120,1,1,6,10,50,0,27,18,1,1},	// 11 Goblin Archer
		{12,140,32,5,22,28,140,-1,0,3,10,50,0,27,36,0,2},	// 12 Orc
		{13,110,30,4,24,28,150,3,0,0,10,60,0,27,36,0,2},	// 13 Orc Spearman
		{14,90,26,3,26,26,160,7,1,1,20,60,0,9,18,2,2},	// 14 Shaman
		{15,160,36,6,22,30,200,-1,0,5,10,70,0,27,36,0,3},	// 15 Troll
		{16,100,34,3,24,28,200,6,1,7,10,70,0,27,18,1,3},	// 16 Goblin Bomber
		{17,120,30,4,22,28,150,10,1,6,10,70,0,27,18,1,3},	// 17 Dark Archer
		{18,150,35,6,22,30,180,-1,0,2,10,60,0,27,36,0,3},	// 18 Orc Guard
		{19,260,48,8,20,30,400,-1,0,4,2,120,0,45,54,0,5},	// 19 Ogre
		{20,400,45,8,18,30,0,-1,0,2,20,-1,0,0,9,3,5},	// 20 Henry
		{21,144,36,4,20,30,100,-1,0,0,10,40,0,0,9,0,2},	// 21 Recruit II
		{22,180,40,5,16,28,120,-1,0,3,15,50,0,0,9,0,2},	// 22 Swordsman II
		{23,108,38,3,24,28,140,1,2,6,10,60,0,0,18,1,3},	// 23 Archer II
		{24,156,39,5,22,32,130,3,0,0,10,50,0,0,9,0,3},	// 24 Spearman II
		{25,120,28,3,24,28,160,7,1,1,20,70,0,9,18,2,4},	// 25 Cleric II
		{26,132,48,3,26,26,200,6,1,2,10,80,0,0,18,1,4},	// 26 Bomber II
		{27,204,50,6,18,38,220,-1,0,5,15,70,0,0,9,0,5},	// 27 Knight II
		{28,114,45,3,20,30,200,8,1,7,15,70,0,0,18,1,5},	// 28 Crossbowman II
		{29,240,60,7,14,42,300,-1,0,4,2,90,0,0,9,0,5},	// 29 Champion II
		{30,300,40,5,22,30,300,-1,0,0,15,60,0,27,36,0,3},	// 30 Goblin Chief
		{31,400,46,7,22,30,400,-1,0,3,15,60,0,27,36,0,4},	// 31 Orc Warlord
		{32,500,52,9,20,30,500,-1,0,5,5,60,0,45,54,0,5},	// 32 Ogre King
		{33,120,33,3,22,30,100,-1,0,0,10,40,0,27,36,0,2},	// 33 Goblin II
		{34,96,33,2,24,28,120,1,1,6,10,50,0,27,18,1,2},	// 34 Goblin Archer II
		{35,168,38,5,22,28,140,-1,0,3,10,50,0,27,36,0,3},	// 35 Orc II
		{36,132,36,4,24,28,150,3,0,0,10,60,0,27,36,0,3},	// 36 Orc Spearman II
		{37,108,31,3,26,26,160,7,1,1,20,60,0,9,18,2,3},	// 37 Shaman II
		{38,192,43,6,22,30,200,-1,0,5,10,70,0,27,36,0,4},	// 38 Troll II
		{39,120,40,3,24,28,200,6,1,7,10,70,0,27,18,1,4},	// 39 Goblin Bomber II
		{40,144,36,4,22,28,150,10,1,6,10,70,0,27,18,1,4},	// 40 Dark Archer II
		{41,180,42,6,22,30,180,-1,0,2,10,60,0,27,36,0,4},	// 41 Orc Guard II
		{42,150,36,5,22,28,160,8,0,0,10,60,0,0,9,0,2},	// 42 Pikeman
		{43,180,42,6,20,28,200,8,0,3,12,70,0,0,9,0,3},	// 43 Halberdier
		{44,260,50,7,26,24,280,-1,0,5,10,90,0,0,9,0,4},	// 44 Giant
		{45,110,40,3,24,26,220,10,2,6,12,80,0,0,18,1,3},	// 45 Longbowman
		{46,120,48,4,28,22,260,8,1,0,10,90,0,0,18,1,4},	// 46 Ballista
		{47,130,52,4,30,20,300,6,1,2,10,100,0,0,18,1,5},	// 47 Catapult
		{48,150,34,5,22,28,160,8,0,0,10,60,0,27,36,0,2},	// 48 Orc Pikeman
		{49,260,46,7,26,24,260,-1,0,5,10,90,0,27,36,0,3},	// 49 Troll Brute
		{50,100,36,3,24,26,200,10,2,6,10,80,0,27,18,1,3},	// 50 Goblin Longbow
		{51,120,44,4,28,22,240,8,1,0,10,90,0,27,18,1,4},	// 51 Siege Ballista
		{52,130,48,4,30,20,280,6,1,2,10,100,0,27,18,1,4},	// 52 Siege Catapult
		{53,300,54,8,26,24,320,-1,0,4,2,100,0,45,54,0,5},	// 53 Dark Giant
		{54,100,30,5,35,0,0,-1,0,0,0,100,0,0,9,0,1},	// 54 Fortress
	};

	public static string[] UnitNameJp = new string[]
	{
		"ユニット0", "ユニット1", "ユニット2", "ユニット3", "ユニット4", "ユニット5", "ユニット6", "ユニット7", "ユニット8", "ユニット9", "ユニット10",
		"ユニット11", "ユニット12", "ユニット13", "ユニット14", "ユニット15", "ユニット16", "ユニット17", "ユニット18", "ユニット19", "ヘンリー", "ユニット21",
		"ユニット22", "ユニット23", "ユニット24", "ユニット25", "ユニット26", "ユニット27", "ユニット28", "ユニット29", "ユニット30", "ユニット31", "ユニット32",
		"ユニット33", "ユニット34", "ユニット35", "ユニット36", "ユニット37", "ユニット38", "ユニット39", "ユニット40", "ユニット41", "ユニット42", "ユニット43",
		"ユニット44", "ユニット45", "ユニット46", "ユニット47", "ユニット48", "ユニット49", "ユニット50", "ユニット51", "ユニット52", "ユニット53", "ユニット54",
	};

	public static string[] UnitNameEn = new string[]
	{
		"Unit 0", "Unit 1", "Unit 2", "Unit 3", "Unit 4", "Unit 5", "Unit 6", "Unit 7", "Unit 8", "Unit 9", "Unit 10",
		"Unit 11", "Unit 12", "Unit 13", "Unit 14", "Unit 15", "Unit 16", "Unit 17", "Unit 18", "Unit 19", "Henry", "Unit 21",
		"Unit 22", "Unit 23", "Unit 24", "Unit 25", "Unit 26", "Unit 27", "Unit 28", "Unit 29", "Unit 30", "Unit 31", "Unit 32",
		"Unit 33", "Unit 34", "Unit 35", "Unit 36", "Unit 37", "Unit 38", "Unit 39", "Unit 40", "Unit 41", "Unit 42", "Unit 43",
		"Unit 44", "Unit 45", "Unit 46", "Unit 47", "Unit 48", "Unit 49", "Unit 50", "Unit 51", "Unit 52", "Unit 53", "Unit 54",
	};

	/// <summary>
	/// One row per unit level, 0 to the highest cap (15): 0 EXP for the bar, 1 base gold of the
	/// level-up at that level.
	/// </summary>
	public static int[,] UnitNeedEXP = new int[,]
	{
		{20,0},
		{40,50},
		{60,100},
		{80,150},
		{100,200},
		{120,250},
		{140,300},
		{160,350},
		{180,400},
		{200,450},
		{220,500},
		{240,550},
		{260,600},
		{280,650},
		{300,700},
		{320,750},
	};

	/// <summary>
	/// One row per job: the equipment categories (ItemData.QuiteMarkTestJP index) the job may
	/// wear, -1 for none. 0 fighter, 1 shooter, 2 priest, 3 general.
	/// </summary>
	public static int[,] JobQuiteData = new int[,]
	{
		{0,1,-1},
		{0,2,-1},
		{1,2,-1},
		{0,1,2},
	};
}
