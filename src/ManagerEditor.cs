/*
 * Holds the game's balance tables as public fields of one scene component and turns them into a
 * single JSON text file. SetData overwrites every field with hard-coded values for levels,
 * characters, wands, spells, locations, chests, boosts, ad timings, shop packs, starting unlocks,
 * schools and stat tables. InitContent then reads those same fields, asks each entry object for
 * its node through GetJSON, places the results under fixed keys in one root object, and writes the
 * text to a path under Assets/Resources. Calling SetData before InitContent is what makes the file
 * match these literals; InitContent on its own exports whatever the fields hold at that moment. A
 * static Instance property gives other code the first component that ran Awake.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;
using System.IO;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Neither public method is called from inside the class, not even from Awake, so filling and
/// exporting the tables only happens when other code or an editor action invokes SetData and then
/// InitContent.
/// </summary>
public class ManagerEditor : MonoBehaviour
{
	/// <summary>
	/// Stays null until the first instance runs Awake; a later instance never replaces it, so
	/// Instance keeps pointing at the first component even when several exist.
	/// </summary>
	private static ManagerEditor _instance = null;
	/// <summary>
	/// Returns null when read before any ManagerEditor has run Awake, for example from another
	/// component's Awake that Unity happens to call first.
	/// </summary>
	public static ManagerEditor Instance {
		get {
			return _instance;
		}
	}

	/// <summary>
	/// Exported as a number under "Version"; SetData sets it to 206.
	/// </summary>
	public float version;
	/// <summary>
	/// Exported as the enum member's name under "RateRewardCharId", so renaming that Chars member
	/// changes the text written to the file.
	/// </summary>
	public Chars RateRewardCharId;
	/// <summary>
	/// Exported under "OneCrystalInCoins"; SetData sets 10. The COINS1 shop pack (500 and 50) has
	/// the same 10 to 1 ratio, while COINS2 and COINS3 come out at about 11.1 and 12.
	/// </summary>
	public int oneCrystalInCoins;

	/// <summary>
	/// Written in list order under "Levels"; SetData fills 36 entries whose first Create argument
	/// runs 1 to 36.
	/// </summary>
	public List<DataLevelEdit> arrayLevels;
	/// <summary>
	/// Players, bosses and minions share this one list and are told apart only by the CharTypes
	/// argument of each entry; the list order is the order of the "Chars" array in the file.
	/// </summary>
	public List<DataCharEditor> arrayChars;
	public List<DataWandEditor> arrayWands;
	public List<DataSpellEditor> arraySpells;
	public List<DataLocationEditor> arrayLocations;
	/// <summary>
	/// SetData never creates this object; it assigns fields into whatever instance is already held
	/// here, and InitContent calls GetJSON on that same instance.
	/// </summary>
	public DataGameParamsEdit dataGameParams;

	public List<DataChestEditor> arrayChests;
	public List<DataBoostEditor> arrayBoosts;
	public List<DataChestsForAdsEditor> arrayChestsForAds;
	/// <summary>
	/// Plain floats, added to the "AdTimes" array directly as JSON numbers instead of through a
	/// GetJSON call.
	/// </summary>
	public List<float> arrayAdTimes;
	public List<DataShopCoinsEditor> arrayShopCoins;
	/// <summary>
	/// The four opened lists are the starting unlocks; InitContent writes them as strings inside a
	/// nested "Main" object rather than at the root.
	/// </summary>
	public List<Chars> arrayOpenedChars;
	public List<Wands> arrayOpenedWands;
	public List<Spells> arrayOpenedSpells;
	/// <summary>
	/// Holds plain strings, not enum values; the one entry SetData adds is the same text passed as
	/// the fifth Create argument of the "Magic Arena" location.
	/// </summary>
	public List<string> arrayOpenedLocations;
	public List<DataSchoolEdit> arraySchools;
	/// <summary>
	/// Both defaults are exported as enum member names under "defaultWandID" and "defaultSpellID".
	/// </summary>
	public Wands defaultWandID;
	public Spells defaultSpellID;

	/// <summary>
	/// Stat tables keyed by the stats-type enums; the character, wand and spell entries above name
	/// a row here through their CharStatsType, WandStatsType or SpellStatsType argument.
	/// </summary>
	public List<DataEnemyStatsEdit> arrayEnemyStats;
	public List<DataHeroStatsEdit> arrayHeroStats;
	public List<DataWandStatsEdit> arrayWandStats;
	public List<DataSpellStatsEdit> arraySpellStats;
	/// <summary>
	/// SetData replaces this with a fresh DataGameStatsEdit each time, unlike dataGameParams which
	/// is filled in place.
	/// </summary>
	public DataGameStatsEdit dataGameStats;

	/// <summary>
	/// Only claims the static slot; it does not destroy duplicate components, keep the object
	/// across scene loads or build any data.
	/// </summary>
	void Awake()
	{
		if (_instance == null) {
			_instance = this;
		}
	}


	/// <summary>
	/// Rebuilds every list with new List instances, so values edited in the Inspector before the
	/// call are discarded. Run it before InitContent to export exactly these literals.
	/// </summary>
	public void SetData()
	{
		// Stored as a float field and written as a JSON number, so 206f appears as 206 in the
		// file.
		version = 206f;
		oneCrystalInCoins = 10;

		// 36 levels. From level 2 onward the second argument grows by exactly 9 per level (45, 54,
		// ... up to 351 at level 36), while level 1 starts at 35. Across the run the third and
		// fourth arguments mostly fall and the fifth mostly rises.
		arrayLevels = new List<DataLevelEdit> ();
		// One variable is reused for every level; since the list stores references, each AddChest
		// must run before data is reassigned to the next level's object, though not necessarily
		// before the Add.
		DataLevelEdit data;
		// Each level gets one to three AddChest calls whose floats lie between 0 and 1; where a
		// level has several, they are listed in ascending order, for example 0.75 then 0.9 on
		// level 8.
		data = DataLevelEdit.Create (1, 35, 5.5f, 4.0f, 0.25f);
		data.AddChest (Chests.SILVER, 0.45f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (2, 45, 6.9f, 4.1f, 0.625f);
		data.AddChest (Chests.GOLD, 0.65f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (3, 54, 6.8f, 4.1f, 0.95f);
		data.AddChest (Chests.GOLD, 0.65f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (4, 63, 6.6f, 4.0f, 1.1f);
		data.AddChest (Chests.GOLD, 0.75f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (5, 72, 6.5f, 3.9f, 1.225f);
		data.AddChest (Chests.GOLD, 0.8f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (6, 81, 6.4f, 3.8f, 1.725f);
		data.AddChest (Chests.GOLD, 0.65f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (7, 90, 6.2f, 3.7f, 2.05f);
		data.AddChest (Chests.SILVER, 0.45f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (8, 99, 6.1f, 3.7f, 2.1f);
		data.AddChest (Chests.SILVER, 0.75f);
		data.AddChest (Chests.GOLD, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (9, 108, 6.0f, 3.6f, 2.125f);
		data.AddChest (Chests.GOLD, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (10, 117, 5.9f, 3.5f, 2.425f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (11, 126, 5.8f, 3.5f, 2.65f);
		data.AddChest (Chests.GOLD, 0.75f);
		data.AddChest (Chests.GOLD, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (12, 135, 5.6f, 3.4f, 2.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (13, 144, 5.5f, 3.3f, 2.725f);
		data.AddChest (Chests.GOLD, 0.45f);
		data.AddChest (Chests.GOLD, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (14, 153, 5.4f, 3.3f, 3.025f);
		data.AddChest (Chests.SILVER, 0.65f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (15, 162, 5.3f, 3.2f, 3.25f);
		data.AddChest (Chests.GOLD, 0.45f);
		data.AddChest (Chests.PURPLE, 0.95f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (16, 171, 5.2f, 3.1f, 3.3f);
		data.AddChest (Chests.SILVER, 0.3f);
		data.AddChest (Chests.PURPLE, 0.85f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (17, 180, 5.1f, 3.1f, 3.325f);
		data.AddChest (Chests.GOLD, 0.6f);
		data.AddChest (Chests.PURPLE, 0.95f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (18, 189, 5.0f, 3.0f, 3.625f);
		data.AddChest (Chests.GOLD, 0.55f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (19, 198, 4.9f, 2.9f, 3.85f);
		data.AddChest (Chests.GOLD, 0.4f);
		data.AddChest (Chests.PURPLE, 0.8f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (20, 207, 4.8f, 2.9f, 3.9f);
		data.AddChest (Chests.GOLD, 0.6f);
		data.AddChest (Chests.PURPLE, 0.95f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (21, 216, 4.7f, 2.8f, 3.925f);
		data.AddChest (Chests.GOLD, 0.4f);
		data.AddChest (Chests.PURPLE, 0.95f);
		arrayLevels.Add (data);
		// Level 22 is the only level with three chests: GOLD at 0.35, GOLD at 0.75 and PURPLE at
		// 0.95.
		data = DataLevelEdit.Create (22, 225, 4.6f, 2.8f, 4.225f);
		data.AddChest (Chests.GOLD, 0.35f);
		data.AddChest (Chests.GOLD, 0.75f);
		data.AddChest (Chests.PURPLE, 0.95f);
		arrayLevels.Add (data);
		// From level 23 on every level adds two PURPLE chests, and from level 24 to level 36 the
		// pair is always 0.7 and 0.9.
		data = DataLevelEdit.Create (23, 234, 4.5f, 2.7f, 4.45f);
		data.AddChest (Chests.PURPLE, 0.55f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (24, 243, 4.4f, 2.7f, 4.5f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (25, 252, 4.3f, 2.6f, 4.425f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (26, 261, 4.1f, 2.5f, 5.025f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (27, 270, 3.9f, 2.4f, 5.37f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (28, 279, 3.8f, 2.3f, 5.54f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (29, 288, 3.6f, 2.2f, 5.825f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (30, 297, 3.5f, 2.1f, 6.025f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (31, 306, 3.3f, 2.0f, 6.35f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (32, 315, 3.2f, 1.9f, 6.5f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (33, 324, 3.1f, 1.8f, 6.625f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (34, 333, 3.0f, 1.8f, 7.025f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (35, 342, 2.8f, 1.7f, 7.35f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);
		data = DataLevelEdit.Create (36, 351, 2.7f, 1.6f, 7.5f);
		data.AddChest (Chests.PURPLE, 0.7f);
		data.AddChest (Chests.PURPLE, 0.9f);
		arrayLevels.Add (data);


		// The list holds 17 player characters, then six bosses, then six minions; InitContent
		// preserves this order in the "Chars" array.
		arrayChars = new List<DataCharEditor> ();

		// Every player entry shares Wands.dumbledore, Spells.s04, SCHOOL_1 and Hero_Stat1; only
		// the name, the three integers and the Chars value differ. In each player row the third
		// integer is roughly 12.5 to 13.5 times the fourth, as in 125 and 10 or 975 and 74.
		arrayChars.Add (DataCharEditor.Create("ron", 1, 125, 10, Chars.ron, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("luna", 1, 100, 8, Chars.luna, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("horace", 1, 125, 10, Chars.horace, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("nymphadora", 1, 125, 10, Chars.nymphadora, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));

		// After the four starters, whose second argument is 1, the second argument rises from 3 to
		// 20 in list order with no two players sharing a value.
		arrayChars.Add (DataCharEditor.Create("dumbledore", 3, 350, 27, Chars.dumbledore, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("seraphina", 4, 275, 21, Chars.seraphina, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("dobby", 5, 225, 17, Chars.dobby, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("newt", 6, 475, 36, Chars.newt, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("hermione", 8, 550, 42, Chars.hermione, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("minerva", 10, 325, 25, Chars.minerva, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("snape", 11, 975, 74, Chars.snape, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("tina", 13, 700, 53, Chars.tina, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("harry", 14, 675, 51, Chars.harry, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("madeye", 15, 1050, 79, Chars.madeye, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("harryquidditch", 17, 850, 64, Chars.harryquidditch, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("hagrid", 19, 725, 55, Chars.hagrid, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));
		arrayChars.Add (DataCharEditor.Create("fleur", 20, 950, 72, Chars.fleur, Wands.dumbledore, Spells.s04, Schools.SCHOOL_1, CharTypes.Player, CharStatsType.Hero_Stat1));

		// Bosses and minions pass 1, 1, 1 for the three integers. Bosses use Enemy_Stat1 and
		// minions Enemy_Stat5, and the spawn arrays given are either Spawn1 to Spawn3 or Spawn4 to
		// Spawn6, with the six bosses alternating between the two sets.
		arrayChars.Add (DataCharEditor.Create("grindelwald", 1, 1, 1, Chars.grindelwald, Wands.grindelwald, Spells.s09, Schools.SCHOOL_1, CharTypes.Enemy_Boss, CharStatsType.Enemy_Stat1, new EnemySpawnType[]{EnemySpawnType.Spawn1, EnemySpawnType.Spawn2, EnemySpawnType.Spawn3}));
		arrayChars.Add (DataCharEditor.Create("voldemort", 1, 1, 1, Chars.voldemort, Wands.voldemort, Spells.s04, Schools.SCHOOL_1, CharTypes.Enemy_Boss, CharStatsType.Enemy_Stat1, new EnemySpawnType[]{EnemySpawnType.Spawn4, EnemySpawnType.Spawn5, EnemySpawnType.Spawn6}));
		arrayChars.Add (DataCharEditor.Create("malfoi", 1, 1, 1, Chars.malfoi, Wands.malfoi, Spells.s08, Schools.SCHOOL_1, CharTypes.Enemy_Boss, CharStatsType.Enemy_Stat1, new EnemySpawnType[]{EnemySpawnType.Spawn1, EnemySpawnType.Spawn2, EnemySpawnType.Spawn3}));
		arrayChars.Add (DataCharEditor.Create("umbridge", 1, 1, 1, Chars.umbridge, Wands.umbridge, Spells.s10, Schools.SCHOOL_1, CharTypes.Enemy_Boss, CharStatsType.Enemy_Stat1, new EnemySpawnType[]{EnemySpawnType.Spawn4, EnemySpawnType.Spawn5, EnemySpawnType.Spawn6}));
		arrayChars.Add (DataCharEditor.Create("bellatrix", 1, 1, 1, Chars.bellatrix, Wands.bellatrix, Spells.s15, Schools.SCHOOL_1, CharTypes.Enemy_Boss, CharStatsType.Enemy_Stat1, new EnemySpawnType[]{EnemySpawnType.Spawn1, EnemySpawnType.Spawn2, EnemySpawnType.Spawn3}));
		arrayChars.Add (DataCharEditor.Create("quirrell", 1, 1, 1, Chars.quirrell, Wands.quirrell, Spells.s13, Schools.SCHOOL_1, CharTypes.Enemy_Boss, CharStatsType.Enemy_Stat1, new EnemySpawnType[]{EnemySpawnType.Spawn4, EnemySpawnType.Spawn5, EnemySpawnType.Spawn6}));

		// Each enemy wand named in this group (grindelwald, voldemort, malfoi, umbridge,
		// bellatrix, quirrell, deatheater) has its own entry in arrayWands; the dementors use
		// Wands.None.
		arrayChars.Add (DataCharEditor.Create("dementor", 1, 1, 1, Chars.dementor, Wands.None, Spells.s17, Schools.SCHOOL_1, CharTypes.Enemy_Minion, CharStatsType.Enemy_Stat5, new EnemySpawnType[]{EnemySpawnType.Spawn4, EnemySpawnType.Spawn5, EnemySpawnType.Spawn6}));
		// dementor2, dementor3, deatheater2 and deatheater3 call the Create overload that takes no
		// spawn array, unlike dementor and deatheater.
		arrayChars.Add (DataCharEditor.Create("dementor2", 1, 1, 1, Chars.dementor2, Wands.None, Spells.s17, Schools.SCHOOL_1, CharTypes.Enemy_Minion, CharStatsType.Enemy_Stat5));
		arrayChars.Add (DataCharEditor.Create("dementor3", 1, 1, 1, Chars.dementor3, Wands.None, Spells.s17, Schools.SCHOOL_1, CharTypes.Enemy_Minion, CharStatsType.Enemy_Stat5));
		arrayChars.Add (DataCharEditor.Create("deatheater ", 1, 1, 1, Chars.deatheater, Wands.deatheater, Spells.s17, Schools.SCHOOL_1, CharTypes.Enemy_Minion, CharStatsType.Enemy_Stat5, new EnemySpawnType[]{EnemySpawnType.Spawn4, EnemySpawnType.Spawn5, EnemySpawnType.Spawn6}));
		arrayChars.Add (DataCharEditor.Create("deatheater2", 1, 1, 1, Chars.deatheater2, Wands.deatheater, Spells.s17, Schools.SCHOOL_1, CharTypes.Enemy_Minion, CharStatsType.Enemy_Stat5));
		arrayChars.Add (DataCharEditor.Create("deatheater3", 1, 1, 1, Chars.deatheater3, Wands.deatheater, Spells.s17, Schools.SCHOOL_1, CharTypes.Enemy_Minion, CharStatsType.Enemy_Stat5));


		// 22 wands, all on WandStatsType.Stat1. The second argument runs 1 to 20 in list order and
		// then jumps to 22 and 24, so 21 and 23 are not used.
		arrayWands = new List<DataWandEditor> ();

		arrayWands.Add (DataWandEditor.Create("ron", 1, 25, 2, Wands.ron, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("fleurgreen", 2, 25, 2, Wands.fleurgreen, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("hagrid", 3, 75, 6, Wands.hagrid, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("luna", 4, 75, 6, Wands.luna, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("hermione", 5, 75, 6, Wands.hermione, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("dobby", 6, 100, 8, Wands.dobby, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("harry", 7, 100, 8, Wands.harry, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("newt", 8, 125, 10, Wands.newt, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("madeye", 9, 150, 12, Wands.madeye, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("dumbledore", 10, 150, 12, Wands.dumbledore, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("bellatrix", 11, 200, 15, Wands.bellatrix, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("snape", 12, 175, 14, Wands.snape, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("fleur", 13, 200, 15, Wands.fleur, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("minerva", 14, 150, 12, Wands.minerva, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("voldemort", 15, 225, 17, Wands.voldemort, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("seraphina", 16, 200, 15, Wands.seraphina, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("grindelwald", 17, 300, 23, Wands.grindelwald, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("malfoi", 18, 200, 15, Wands.malfoi, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("tina", 19, 250, 19, Wands.tina, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("umbridge", 20, 250, 19, Wands.umbridge, WandStatsType.Stat1));

		// These two rows sit far above the rest (1700 and 1375 against at most 300 for the
		// others); their Wands values are the ones given to the deatheater and quirrell enemies
		// above.
		arrayWands.Add (DataWandEditor.Create("deatheater", 22, 1700, 128, Wands.deatheater, WandStatsType.Stat1));
		arrayWands.Add (DataWandEditor.Create("quirrell", 24, 1375, 104, Wands.quirrell, WandStatsType.Stat1));


		// 14 spells, all on SpellStatsType.Stat1. The list is ordered by the second argument (1 up
		// to 20, never falling), not by the Spells enum, so s16 comes third and s17 eighth.
		arraySpells = new List<DataSpellEditor> ();

		// s04 is also the default spell, the only opened spell and the spell given to every player
		// character and to the voldemort boss.
		arraySpells.Add (DataSpellEditor.Create("Viper Fang", 1, 75, 6, Spells.s04, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Verdant Star", 1, 75, 6, Spells.s05, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Fairy Ward", 2, 100, 8, Spells.s16, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Cold Death", 4, 125, 10, Spells.s06, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Frost Eye", 6, 175, 14, Spells.s07, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Green Spirit", 6, 175, 14, Spells.s08, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Snow Storm", 7, 200, 15, Spells.s09, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Death Sting", 8, 375, 29, Spells.s17, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Flame Wraith", 10, 250, 19, Spells.s10, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Twin Spirits", 13, 375, 29, Spells.s12, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Star Breath", 15, 500, 38, Spells.s18, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Blasing Stone", 17, 550, 42, Spells.s13, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Solar Thorns", 18, 375, 29, Spells.s14, SpellStatsType.Stat1));
		arraySpells.Add (DataSpellEditor.Create("Endless Wortex", 20, 450, 34, Spells.s15, SpellStatsType.Stat1));


		// Ten locations, each created, given AddCharPossibility and AddTaks calls, then added. The
		// second Create argument rises 1, 1, 3, 5, 7, 9, 11, 14, 17, 19 in list order, and in
		// every location the AddCharPossibility values add up to exactly 100, here 50 + 40 + 10.
		arrayLocations = new List<DataLocationEditor> ();

		// As with data above, loc is reused; every AddCharPossibility and AddTaks call for a
		// location has to happen before loc is reassigned by the next Create.
		DataLocationEditor loc;
		// The fifth argument is a string separate from the display name; "Quidditch" here is the
		// same text that SetData puts into arrayOpenedLocations.
		loc = DataLocationEditor.Create ("Magic Arena", 1, 150, 12, "Quidditch", WandState.LIGHT);
		// Every Chars value passed to AddCharPossibility in these locations also has an entry in
		// arrayChars, including deatheater2 in the second location.
		loc.AddCharPossibility (Chars.dementor, 50);
		loc.AddCharPossibility (Chars.deatheater, 40);
		loc.AddCharPossibility (Chars.malfoi, 10);
		// AddTaks takes three integers, a Chars value and a Chests value. The chest values used
		// across all locations are SILVER, GOLD, PURPLE and characters1, and each of them has its
		// own entry in arrayChests.
		loc.AddTaks (1, 4, 5, Chars.dementor, Chests.SILVER);
		loc.AddTaks (3, 6, 5, Chars.dementor, Chests.SILVER);
		loc.AddTaks (1, 6, 5, Chars.deatheater, Chests.SILVER);
		loc.AddTaks (5, 25, 15, Chars.deatheater, Chests.GOLD);
		loc.AddTaks (7, 25, 20, Chars.dementor, Chests.GOLD);
		loc.AddTaks (18, 50, 45, Chars.dementor, Chests.PURPLE);
		loc.AddTaks(4, 10, 5, Chars.malfoi, Chests.SILVER); 
		loc.AddTaks(8, 25, 10, Chars.malfoi, Chests.GOLD); 
		loc.AddTaks(14, 50, 17, Chars.malfoi, Chests.PURPLE);
		arrayLocations.Add (loc);
	
		// Shares the second argument 1 with Magic Arena and has a lower third argument, 125
		// against 150; the fourth arguments follow, 10 against 12.
		loc = DataLocationEditor.Create ("Cursed Forest", 1, 125, 10, "Evil", WandState.LIGHT);
		loc.AddCharPossibility (Chars.dementor, 20);
		loc.AddCharPossibility (Chars.deatheater2, 50);
		loc.AddCharPossibility (Chars.malfoi, 10);
		loc.AddCharPossibility (Chars.umbridge, 20);
		loc.AddTaks (1, 4, 5, Chars.deatheater, Chests.SILVER);
		loc.AddTaks (3, 6, 8, Chars.deatheater, Chests.SILVER);
		loc.AddTaks (4, 15, 5, Chars.dementor, Chests.SILVER);
		loc.AddTaks (5, 30, 10, Chars.dementor, Chests.GOLD);
		loc.AddTaks (10, 50, 25, Chars.deatheater, Chests.GOLD);
		loc.AddTaks(8, 50, 10, Chars.malfoi, Chests.PURPLE); 
		loc.AddTaks(4, 15, 7, Chars.umbridge, Chests.SILVER); 
		loc.AddTaks(7, 20, 12, Chars.umbridge, Chests.GOLD); 
		loc.AddTaks(12, 50, 20, Chars.umbridge, Chests.PURPLE);
		arrayLocations.Add (loc);

		// First location listing grindelwald among its characters, at 10 out of the 100 total.
		loc = DataLocationEditor.Create ("Misty Swamp", 3, 275, 21, "Jungle", WandState.LIGHT);
		loc.AddCharPossibility (Chars.dementor, 20);
		loc.AddCharPossibility (Chars.deatheater2, 20);
		loc.AddCharPossibility (Chars.malfoi, 40);
		loc.AddCharPossibility (Chars.umbridge, 10);
		loc.AddCharPossibility (Chars.grindelwald, 10);
		loc.AddTaks (1, 8, 5, Chars.deatheater, Chests.SILVER);
		loc.AddTaks (3, 6, 8, Chars.deatheater, Chests.GOLD);
		loc.AddTaks (4, 15, 5, Chars.dementor, Chests.SILVER);
		loc.AddTaks (10, 50, 18, Chars.deatheater, Chests.PURPLE);
		loc.AddTaks(2, 10, 10, Chars.malfoi, Chests.SILVER); 
		loc.AddTaks(4, 15, 7, Chars.umbridge, Chests.GOLD); 
		loc.AddTaks(7, 20, 6, Chars.grindelwald, Chests.GOLD);
		loc.AddTaks(12, 50, 10, Chars.umbridge, Chests.PURPLE);
		arrayLocations.Add (loc);

		// Four of the five characters here are bosses; umbridge alone takes 50 of the 100.
		loc = DataLocationEditor.Create ("Station to Dreams", 5, 400, 30, "Station", WandState.LIGHT);
		loc.AddCharPossibility(Chars.dementor, 15); 
		loc.AddCharPossibility(Chars.deatheater, 10); 
		loc.AddCharPossibility(Chars.umbridge, 50); 
		loc.AddCharPossibility(Chars.bellatrix, 15); 
		loc.AddCharPossibility(Chars.quirrell, 10); 
		loc.AddTaks(1, 8, 5, Chars.deatheater, Chests.GOLD); 
		loc.AddTaks(13, 50, 10, Chars.quirrell, Chests.PURPLE); 
		loc.AddTaks(2, 10, 4, Chars.dementor, Chests.SILVER); 
		loc.AddTaks(3, 15, 4, Chars.bellatrix, Chests.SILVER);
		loc.AddTaks(8, 30, 5, Chars.deatheater, Chests.GOLD); 
		loc.AddTaks(4, 50, 15, Chars.bellatrix, Chests.PURPLE); 
		loc.AddTaks(4, 15, 7, Chars.umbridge, Chests.SILVER); 
		loc.AddTaks(13, 50, 10, Chars.quirrell, Chests.PURPLE); 
		loc.AddTaks(2, 20, 25, Chars.umbridge, Chests.GOLD);
		arrayLocations.Add (loc);

		loc = DataLocationEditor.Create ("Abandoned Forest", 7, 400, 30, "Swamp", WandState.LIGHT);
		loc.AddCharPossibility(Chars.dementor, 40); 
		loc.AddCharPossibility(Chars.grindelwald, 10); 
		loc.AddCharPossibility(Chars.bellatrix, 20); 
		loc.AddCharPossibility(Chars.quirrell, 20); 
		loc.AddCharPossibility(Chars.voldemort, 10); 
		loc.AddTaks(1, 13, 5, Chars.voldemort, Chests.GOLD); 
		loc.AddTaks(13, 50, 10, Chars.quirrell, Chests.GOLD); 
		loc.AddTaks(2, 13, 18, Chars.dementor, Chests.GOLD); 
		loc.AddTaks(3, 18, 4, Chars.bellatrix, Chests.SILVER);
		loc.AddTaks(7, 20, 6, Chars.grindelwald, Chests.GOLD); 
		loc.AddTaks(4, 50, 15, Chars.bellatrix, Chests.GOLD); 
		loc.AddTaks(7, 20, 6, Chars.quirrell, Chests.SILVER); 
		loc.AddTaks(13, 50, 18, Chars.quirrell, Chests.PURPLE); 
		loc.AddTaks(7, 50, 20, Chars.bellatrix, Chests.PURPLE);
		arrayLocations.Add (loc);

		loc = DataLocationEditor.Create ("Magic Academy", 9, 725, 55, "School", WandState.LIGHT);
		loc.AddCharPossibility(Chars.dementor, 10); 
		loc.AddCharPossibility(Chars.malfoi, 50); 
		loc.AddCharPossibility(Chars.umbridge, 30); 
		loc.AddCharPossibility(Chars.grindelwald, 10); 
		loc.AddTaks(9, 50, 10, Chars.umbridge, Chests.SILVER); 
		loc.AddTaks(10, 50, 9, Chars.dementor, Chests.PURPLE); 
		loc.AddTaks(4, 15, 5, Chars.dementor, Chests.GOLD); 
		loc.AddTaks(2, 21, 25, Chars.malfoi, Chests.GOLD); 
		loc.AddTaks(2, 18, 15, Chars.malfoi, Chests.SILVER);
		loc.AddTaks(4, 50, 26, Chars.umbridge, Chests.PURPLE); 
		loc.AddTaks(7, 25, 6, Chars.grindelwald, Chests.GOLD); 
		loc.AddTaks(12, 50, 20, Chars.umbridge, Chests.GOLD); 
		arrayLocations.Add (loc);

		// First location whose tasks can give Chests.characters1; the later Snow Village,
		// Nightmare Valley and Halloween locations also use it.
		loc = DataLocationEditor.Create ("Prison", 11, 875, 66, "Sea", WandState.LIGHT);
		loc.AddCharPossibility(Chars.deatheater, 20); 
		loc.AddCharPossibility(Chars.grindelwald, 10); 
		loc.AddCharPossibility(Chars.bellatrix, 60); 
		loc.AddCharPossibility(Chars.voldemort, 10); 
		loc.AddTaks(7, 50, 10, Chars.voldemort, Chests.PURPLE); 
		loc.AddTaks(7, 23, 4, Chars.grindelwald, Chests.GOLD); 
		loc.AddTaks(12, 30, 5, Chars.deatheater, Chests.SILVER); 
		loc.AddTaks(3, 18, 25, Chars.bellatrix, Chests.GOLD);
		loc.AddTaks(12, 20, 6, Chars.grindelwald, Chests.GOLD); 
		loc.AddTaks(4, 50, 15, Chars.bellatrix, Chests.SILVER); 
		loc.AddTaks(16, 30, 27, Chars.deatheater, Chests.characters1); 
		loc.AddTaks(10, 50, 20, Chars.bellatrix, Chests.SILVER); 
		arrayLocations.Add (loc);

		// The second argument, 14, is above Prison's 11, yet the third and fourth arguments (525
		// and 40) are below Prison's 875 and 66.
		loc = DataLocationEditor.Create ("Snow Village", 14, 525, 40, "Snow", WandState.LIGHT);
		loc.AddCharPossibility(Chars.dementor, 10); 
		loc.AddCharPossibility(Chars.malfoi, 20); 
		loc.AddCharPossibility(Chars.umbridge, 10); 
		loc.AddCharPossibility(Chars.grindelwald, 50); 
		loc.AddCharPossibility(Chars.quirrell, 10); 
		loc.AddTaks(13, 50, 6, Chars.quirrell, Chests.GOLD); 
		loc.AddTaks(17, 30, 3, Chars.dementor, Chests.SILVER); 
		loc.AddTaks(4, 22, 5, Chars.dementor, Chests.GOLD); 
		loc.AddTaks(2, 21, 20, Chars.malfoi, Chests.PURPLE); 
		loc.AddTaks(15, 18, 15, Chars.malfoi, Chests.GOLD);
		loc.AddTaks(7, 35, 20, Chars.grindelwald, Chests.GOLD); 
		loc.AddTaks(20, 50, 13, Chars.umbridge, Chests.characters1); 
		arrayLocations.Add (loc);

		loc = DataLocationEditor.Create ("Nightmare Valley", 17, 1000, 75, "YardNight", WandState.LIGHT);
		loc.AddCharPossibility(Chars.deatheater, 20); 
		loc.AddCharPossibility(Chars.bellatrix, 20); 
		loc.AddCharPossibility(Chars.quirrell, 50); 
		loc.AddCharPossibility(Chars.voldemort, 10); 
		loc.AddTaks(1, 50, 14, Chars.voldemort, Chests.characters1); 
		loc.AddTaks(17, 50, 20, Chars.quirrell, Chests.GOLD); 
		loc.AddTaks(19, 30, 12, Chars.deatheater, Chests.GOLD); 
		loc.AddTaks(3, 50, 25, Chars.bellatrix, Chests.characters1); 
		loc.AddTaks(13, 50, 43, Chars.quirrell, Chests.PURPLE); 
		loc.AddTaks(4, 50, 15, Chars.bellatrix, Chests.GOLD); 
		loc.AddTaks(18, 30, 27, Chars.deatheater, Chests.characters1); 
		loc.AddTaks(10, 50, 20, Chars.bellatrix, Chests.PURPLE); 
		arrayLocations.Add (loc);

		// Only three characters, all bosses, make up the total here: 20 + 30 + 50.
		loc = DataLocationEditor.Create ("Halloween", 19, 975, 74, "Halloween", WandState.LIGHT);
		loc.AddCharPossibility(Chars.grindelwald, 20); 
		loc.AddCharPossibility(Chars.quirrell, 30); 
		loc.AddCharPossibility(Chars.voldemort, 50); 
		loc.AddTaks(4, 50, 50, Chars.voldemort, Chests.PURPLE); 
		loc.AddTaks(20, 50, 20, Chars.quirrell, Chests.GOLD); 
		loc.AddTaks(4, 50, 60, Chars.voldemort, Chests.characters1);
		loc.AddTaks(7, 50, 28, Chars.grindelwald, Chests.characters1); 
		loc.AddTaks(22, 50, 30, Chars.quirrell, Chests.PURPLE); 
		arrayLocations.Add (loc);


		// Assigned field by field into the existing dataGameParams object. Each min and max pair
		// keeps min no greater than max: 4 and 5 for minions, 8 and 11 for bosses.
		dataGameParams.minionHit = 1;
		dataGameParams.minionKillMin = 4;
		dataGameParams.minionKillMax = 5;
		dataGameParams.bossHit = 2;
		dataGameParams.bossKillMin = 8;
		dataGameParams.bossKillMax = 11;
		dataGameParams.reviveCoins = 100;

		// dobby is one of the player characters defined above, with second argument 5; it is not
		// in the opened list set further down.
		RateRewardCharId = Chars.dobby;

		// Nine chest definitions. Each Create is followed by AddDataReward calls taking a reward
		// type, a RewardValues tag, two integers and a final integer. For coin, crystal and boost
		// rows the first integer is never above the second, and tiers inside a chest usually
		// double, as SILVER's coins go 20 to 40, 40 to 80, 80 to 160.
		arrayChests = new List<DataChestEditor> ();
		// chest is reused like data and loc; rewards must be added to each chest before the
		// variable is pointed at the next one.
		DataChestEditor chest;
		chest = DataChestEditor.Create ("SILVER", 1, 65, 5, Chests.SILVER);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold1, 20, 40, 15);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold2, 40, 80, 8);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold3, 80, 160, 4);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal1, 2, 4, 15);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal2, 4, 8, 8);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal3, 8, 16, 4);
		chest.AddDataReward (RewardTypes.Boost_BIGWAND, RewardValues.BIGWAND, 30, 45, 10);
		chest.AddDataReward (RewardTypes.Boost_SHIELD, RewardValues.SHIELD, 30, 45, 12);
		chest.AddDataReward (RewardTypes.Boost_POWERSHOT, RewardValues.POWERSHOT, 30, 45, 12);
		chest.AddDataReward (RewardTypes.Boost_X2, RewardValues.X2, 25, 40, 12);
		arrayChests.Add (chest);

		// GOLD repeats SILVER's reward types with wider coin and crystal ranges and adds one
		// RandWand row; its three integers at Create are 1, 110 and 9 against SILVER's 1, 65 and
		// 5.
		chest = DataChestEditor.Create ("GOLD", 1, 110, 9, Chests.GOLD);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold1, 50, 100, 20);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold2, 100, 200, 10);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold3, 200, 400, 5);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal1, 5, 10, 20);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal2, 10, 20, 10);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal3, 20, 40, 5);
		chest.AddDataReward (RewardTypes.Boost_BIGWAND, RewardValues.BIGWAND, 30, 45, 5);
		chest.AddDataReward (RewardTypes.Boost_SHIELD, RewardValues.SHIELD, 30, 45, 10);
		chest.AddDataReward (RewardTypes.Boost_POWERSHOT, RewardValues.POWERSHOT, 30, 45, 5);
		chest.AddDataReward (RewardTypes.Boost_X2, RewardValues.X2, 25, 40, 5);
		// The RandWand, RandSpell and RandChar rows in these chests pass a negative first integer,
		// -4 here, so unlike the coin rows their first integer falls below zero.
		chest.AddDataReward (RewardTypes.RandWand, RewardValues.NONE, -4,1, 7);
		arrayChests.Add (chest);

		// PURPLE adds a RandSpell row next to RandWand. Its crystal tiers are not doubled like the
		// other chests: 13 to 26, then 20 to 39, then 25 to 51.
		chest = DataChestEditor.Create ("PURPLE", 1, 220, 17, Chests.PURPLE);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold1, 130, 260, 8);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold2, 195, 390, 5);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold3, 254, 507, 4);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal1, 13, 26, 8);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal2, 20, 39, 6);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal3, 25, 51, 5);
		chest.AddDataReward (RewardTypes.Boost_BIGWAND, RewardValues.BIGWAND, 60, 120, 5);
		chest.AddDataReward (RewardTypes.Boost_SHIELD, RewardValues.SHIELD, 60, 120, 10);
		chest.AddDataReward (RewardTypes.Boost_POWERSHOT, RewardValues.POWERSHOT, 60, 120, 5);
		chest.AddDataReward (RewardTypes.Boost_X2, RewardValues.X2, 45, 120, 5);
		chest.AddDataReward (RewardTypes.RandWand, RewardValues.NONE, -4, 1, 20);
		chest.AddDataReward (RewardTypes.RandSpell, RewardValues.NONE, -4, 2, 19);
		arrayChests.Add (chest);

		// The Chests value here, charactersspells, is the only chest value not used by any level
		// or location task above.
		chest = DataChestEditor.Create ("charactersspells", 1, 250, 19, Chests.charactersspells);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold1, 150, 300, 10);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold2, 180, 360, 8);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold3, 216, 432, 7);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal1, 15, 30, 8);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal2, 18, 36, 4);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal3, 22, 43, 2);
		chest.AddDataReward (RewardTypes.Boost_BIGWAND, RewardValues.BIGWAND, 30, 45, 5);
		chest.AddDataReward (RewardTypes.Boost_SHIELD, RewardValues.SHIELD, 30, 45, 5);
		chest.AddDataReward (RewardTypes.Boost_POWERSHOT, RewardValues.POWERSHOT, 30, 45, 5);
		chest.AddDataReward (RewardTypes.Boost_X2, RewardValues.X2, 25, 40, 5);
		chest.AddDataReward (RewardTypes.RandSpell, RewardValues.NONE, -4, 6, 21);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, -4, 6, 20);
		arrayChests.Add (chest);

		// The sixth Create argument ChestType.SPECIAL appears from this chest onward; the first
		// four chests use the five-argument overload.
		chest = DataChestEditor.Create ("characters1", 1, 590, 45, Chests.characters1, ChestType.SPECIAL);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold1, 180, 360, 17);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold1, 216, 432, 14);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold1, 259, 518, 12);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, -4, 3, 18);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, 3, 10, 3);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, -4, 3, 15);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, 3, 10, 3);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, -4, 3, 15);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, 3, 10, 3);
		arrayChests.Add (chest);

		// Holds only coin and crystal rows; the weights 35, 10 and 5 are repeated for the three
		// crystal tiers.
		chest = DataChestEditor.Create ("characters2", 1, 790, 74, Chests.characters2, ChestType.SPECIAL);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold1, 500, 650, 35);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold2, 650, 1000, 10);
		chest.AddDataReward (RewardTypes.RandCoins, RewardValues.Gold3, 1000, 3000, 5);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal1, 50, 65, 35);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal2, 65, 100, 10);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal3, 100, 300, 5);
		arrayChests.Add (chest);

		// Only boost rows, in three bands of ranges (180 to 270, 275 to 450, 455 to 600), with the
		// four boost types sharing one last integer inside each band: 8, 10 and 7.
		chest = DataChestEditor.Create ("characterswands", 1, 500, 38, Chests.characterswands, ChestType.SPECIAL);
		chest.AddDataReward (RewardTypes.Boost_BIGWAND, RewardValues.BIGWAND, 180, 270, 8);
		chest.AddDataReward (RewardTypes.Boost_SHIELD, RewardValues.SHIELD, 180, 270, 8);
		chest.AddDataReward (RewardTypes.Boost_POWERSHOT, RewardValues.POWERSHOT, 180, 270, 8);
		chest.AddDataReward (RewardTypes.Boost_X2, RewardValues.X2, 180, 270, 8);
		chest.AddDataReward (RewardTypes.Boost_BIGWAND, RewardValues.BIGWAND, 275, 450, 10);
		chest.AddDataReward (RewardTypes.Boost_SHIELD, RewardValues.SHIELD, 275, 450, 10);
		chest.AddDataReward (RewardTypes.Boost_POWERSHOT, RewardValues.POWERSHOT, 275, 450, 10);
		chest.AddDataReward (RewardTypes.Boost_X2, RewardValues.X2, 275, 450, 10);
		chest.AddDataReward (RewardTypes.Boost_BIGWAND, RewardValues.BIGWAND, 455, 600, 7);
		chest.AddDataReward (RewardTypes.Boost_SHIELD, RewardValues.SHIELD, 455, 600, 7);
		chest.AddDataReward (RewardTypes.Boost_POWERSHOT, RewardValues.POWERSHOT, 455, 600, 7);
		chest.AddDataReward (RewardTypes.Boost_X2, RewardValues.X2, 455, 600, 7);
		arrayChests.Add (chest);

		// The single crystal row, 66 to 68, brackets this chest's own fourth Create argument of
		// 67. The ItemChar rows pass 0 and 0 and name one character through RewardValues instead
		// of RewardValues.NONE.
		chest = DataChestEditor.Create ("spells2", 1, 890, 67, Chests.spells2, ChestType.SPECIAL);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal3, 66, 68, 1);
		chest.AddDataReward (RewardTypes.ItemChar, RewardValues.ron, 0, 0, 20);
		chest.AddDataReward (RewardTypes.ItemChar, RewardValues.dumbledore, 0, 0, 25);
		chest.AddDataReward (RewardTypes.ItemChar, RewardValues.minerva, 0, 0, 18);
		chest.AddDataReward (RewardTypes.ItemChar, RewardValues.hermione, 0, 0, 20);
		chest.AddDataReward (RewardTypes.ItemChar, RewardValues.harry, 0, 0, 8);
		chest.AddDataReward (RewardTypes.ItemChar, RewardValues.harryquidditch, 0, 0, 5);
		chest.AddDataReward (RewardTypes.ItemChar, RewardValues.hagrid, 0, 0, 3);
		arrayChests.Add (chest);

		// Its crystal row again brackets the fourth Create argument: 363 to 365 around 364. The
		// nine Rand rows after it are written twice in sequence, so every combination appears two
		// times, with last integers 5, 150 and 1500.
		chest = DataChestEditor.Create ("spells1", 1, 4850, 364, Chests.spells1, ChestType.SPECIAL);
		chest.AddDataReward (RewardTypes.RandCrystals, RewardValues.Crystal3, 363, 365, 1);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, -10, 50, 5);
		chest.AddDataReward (RewardTypes.RandWand, RewardValues.NONE, -10, 50, 5);
		chest.AddDataReward (RewardTypes.RandSpell, RewardValues.NONE, -10, 50, 5);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, 4, 50, 150);
		chest.AddDataReward (RewardTypes.RandWand, RewardValues.NONE, 4, 50, 150);
		chest.AddDataReward (RewardTypes.RandSpell, RewardValues.NONE, 4, 50, 150);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, 9, 50, 1500);
		chest.AddDataReward (RewardTypes.RandWand, RewardValues.NONE, 9, 50, 1500);
		chest.AddDataReward (RewardTypes.RandSpell, RewardValues.NONE, 9, 50, 1500);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, -10, 50, 5);
		chest.AddDataReward (RewardTypes.RandWand, RewardValues.NONE, -10, 50, 5);
		chest.AddDataReward (RewardTypes.RandSpell, RewardValues.NONE, -10, 50, 5);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, 4, 50, 150);
		chest.AddDataReward (RewardTypes.RandWand, RewardValues.NONE, 4, 50, 150);
		chest.AddDataReward (RewardTypes.RandSpell, RewardValues.NONE, 4, 50, 150);
		chest.AddDataReward (RewardTypes.RandChar, RewardValues.NONE, 9, 50, 1500);
		chest.AddDataReward (RewardTypes.RandWand, RewardValues.NONE, 9, 50, 1500);
		chest.AddDataReward (RewardTypes.RandSpell, RewardValues.NONE, 9, 50, 1500);
		arrayChests.Add (chest);


		// Four boosts, each with display text and one integer; the Boosts members used (X2,
		// BIGWAND, SHIELD, POWERSHOT) share their names with the RewardValues tags in the chest
		// rows.
		arrayBoosts = new List<DataBoostEditor> ();
		arrayBoosts.Add (DataBoostEditor.Create (Boosts.X2, "Double Coins", 110));
		arrayBoosts.Add (DataBoostEditor.Create (Boosts.BIGWAND, "Focused Target", 60));
		arrayBoosts.Add (DataBoostEditor.Create (Boosts.SHIELD, "Health Regen", 100));
		arrayBoosts.Add (DataBoostEditor.Create (Boosts.POWERSHOT, "Mana Regen", 70));

		// Two chest types, GOLD and PURPLE, each with the value 10; exported under "ChestsForAds".
		arrayChestsForAds = new List<DataChestsForAdsEditor> ();
		arrayChestsForAds.Add (DataChestsForAdsEditor.Create (Chests.GOLD, 10));
		arrayChestsForAds.Add (DataChestsForAdsEditor.Create (Chests.PURPLE, 10));

		// Six values in ascending order, 40 up to 18000, stored as floats and written in the same
		// order.
		arrayAdTimes = new List<float> ();
		arrayAdTimes.Add (40);
		arrayAdTimes.Add (130);
		arrayAdTimes.Add (600);
		arrayAdTimes.Add (3600);
		arrayAdTimes.Add (7200);
		arrayAdTimes.Add (18000);


		// Three packs; the first number divided by the second gives 10, about 11.1 (5000 / 450)
		// and about 12 (20000 / 1670).
		arrayShopCoins = new List<DataShopCoinsEditor> ();
		arrayShopCoins.Add (DataShopCoinsEditor.Create (ShopCoins.COINS1, 500, 50));
		arrayShopCoins.Add (DataShopCoinsEditor.Create (ShopCoins.COINS2, 5000, 450));
		arrayShopCoins.Add (DataShopCoinsEditor.Create (ShopCoins.COINS3, 20000, 1670));

		// The starting unlocks line up with other settings: dumbledore is a player character,
		// Wands.ron matches defaultWandID and Spells.s04 matches defaultSpellID.
		arrayOpenedChars = new List<Chars> ();
		arrayOpenedChars.Add (Chars.dumbledore);


		arrayOpenedSpells = new List<Spells> ();
		arrayOpenedSpells.Add (Spells.s04);

		arrayOpenedWands = new List<Wands> ();
		arrayOpenedWands.Add (Wands.ron);
	
		// Stored as the location's fifth Create argument, not its display name "Magic Arena".
		arrayOpenedLocations = new List<string> ();
		arrayOpenedLocations.Add ("Quidditch");

		// Each of the four schools is paired with one of the four player characters whose second
		// Create argument is 1: ron, luna, nymphadora and horace.
		arraySchools = new List<DataSchoolEdit> ();
		arraySchools.Add (DataSchoolEdit.Create (Schools.SCHOOL_1, Chars.ron, "Brave and chivalrious!"));
		arraySchools.Add (DataSchoolEdit.Create (Schools.SCHOOL_2, Chars.luna, "Wits and wisdom!"));
		arraySchools.Add (DataSchoolEdit.Create (Schools.SCHOOL_3, Chars.nymphadora, "Loyal, honest, just!"));
		arraySchools.Add (DataSchoolEdit.Create (Schools.SCHOOL_4, Chars.horace, "Reach for the top!"));

		// Both defaults are also the single entries of the opened wand and opened spell lists.
		defaultWandID = Wands.ron;
		defaultSpellID = Spells.s04;


		// Several argument pairs are a centre plus or minus a fixed share: 405 and 495 are 450
		// plus or minus 10 percent, 1800 and 2200 are 2000 plus or minus 10 percent, and 1.7 and
		// 2.3 are 2.0 plus or minus 15 percent. The rows below follow the same pattern around
		// other centres, such as 540 and 900 for the first pair.
		arrayEnemyStats = new List<DataEnemyStatsEdit> ();
		arrayEnemyStats.Add (DataEnemyStatsEdit.Create (CharStatsType.Enemy_Stat1, 405f, 495f, 0.1f, 1800f, 2200f, 0.05f, 1.7f, 2.3f, 7));
		arrayEnemyStats.Add (DataEnemyStatsEdit.Create (CharStatsType.Enemy_Stat2, 486f, 594f, 0.1f, 810f , 990f, 0.075f, 1.105f, 1.495f, 9.1f));
		arrayEnemyStats.Add (DataEnemyStatsEdit.Create (CharStatsType.Enemy_Stat3, 324f, 396f, 0.1f, 2700f , 3300f, 0.063f, 1.955f, 2.645f, 6.3f));
		arrayEnemyStats.Add (DataEnemyStatsEdit.Create (CharStatsType.Enemy_Stat4, 810f, 990f, 0.1f, 360f , 440f, 0.15f, 2.55f, 3.45f, 11.9f));

		// Enemy_Stat5 to Enemy_Stat8 mirror Enemy_Stat1 to Enemy_Stat4 with the first two pairs
		// halved (405 becomes 202.5, 1800 becomes 900) and the sixth argument doubled (0.05
		// becomes 0.1). The seventh and eighth arguments are unchanged, and so is the last, except
		// Enemy_Stat5 which has 5.6 against 7.
		arrayEnemyStats.Add (DataEnemyStatsEdit.Create (CharStatsType.Enemy_Stat5, 202.5f, 247.5f, 0.1f, 900f, 1100f, 0.1f, 1.7f, 2.3f, 5.6f));
		arrayEnemyStats.Add (DataEnemyStatsEdit.Create (CharStatsType.Enemy_Stat6, 243f, 297f, 0.1f, 405f, 495f, 0.15f, 1.105f, 1.495f, 9.1f));
		arrayEnemyStats.Add (DataEnemyStatsEdit.Create (CharStatsType.Enemy_Stat7, 162f, 198f, 0.1f, 1350f, 1650f, 0.126f, 1.955f, 2.645f, 6.3f));
		arrayEnemyStats.Add (DataEnemyStatsEdit.Create (CharStatsType.Enemy_Stat8, 405f, 495f, 0.1f, 180f, 220f, 0.3f, 2.55f, 3.45f, 11.9f));


		// Hero_Stat1 to Hero_Stat3 end in 150 and 15 and Hero_Stat4 in 200 and 20, so the last two
		// numbers keep a 10 to 1 ratio. All player characters above point at Hero_Stat1.
		arrayHeroStats = new List<DataHeroStatsEdit> ();
		
		arrayHeroStats.Add (DataHeroStatsEdit.Create (CharStatsType.Hero_Stat1, 2000f, 2800f, 150, 15));
		arrayHeroStats.Add (DataHeroStatsEdit.Create (CharStatsType.Hero_Stat2, 1400f, 3500f, 150, 15));
		// In this row the second argument is smaller than the first, 1764 against 2600, while the
		// other three rows have the larger number second.
		arrayHeroStats.Add (DataHeroStatsEdit.Create (CharStatsType.Hero_Stat3, 2600f, 1764f, 150, 15));
		arrayHeroStats.Add (DataHeroStatsEdit.Create (CharStatsType.Hero_Stat4, 800f, 4200f, 200, 20));


		// The last two numbers again keep a 10 to 1 ratio (80 and 8, 110 and 11). The first
		// argument scales from Stat1's 600 by 1.25 for Stat2 and 1.5 for Stat4, and the final
		// integer ranks the rows 2, 3, 1, 4. All wands above use Stat1.
		arrayWandStats = new List<DataWandStatsEdit> ();
		arrayWandStats.Add (DataWandStatsEdit.Create (WandStatsType.Stat1, 600, 0.25f, 80, 8, 2));
		arrayWandStats.Add (DataWandStatsEdit.Create (WandStatsType.Stat2, 750, 0.34f, 80, 8, 3));
		arrayWandStats.Add (DataWandStatsEdit.Create (WandStatsType.Stat3, 378, 0.20f, 80, 8, 1));
		arrayWandStats.Add (DataWandStatsEdit.Create (WandStatsType.Stat4, 900, 0.40f, 110, 11, 4));

		// The third and fourth arguments are a centre plus or minus 10 percent: 63 and 77 around
		// 70, then 84, 49 and 105 for the other rows. The first argument scales from Stat1's 280
		// by 1.3, 0.85 and 1.6, and the final integers rank the rows 2, 3, 1, 4 as in the wand
		// table.
		arraySpellStats = new List<DataSpellStatsEdit> ();
		arraySpellStats.Add (DataSpellStatsEdit.Create (SpellStatsType.Stat1, 280, 63.0f , 77.0f, 130, 13, 2));
		arraySpellStats.Add (DataSpellStatsEdit.Create (SpellStatsType.Stat2, 364, 75.6f , 92.4f, 130, 13, 3));
		arraySpellStats.Add (DataSpellStatsEdit.Create (SpellStatsType.Stat3, 238, 44.1f , 53.9f, 130, 13, 1));
		arraySpellStats.Add (DataSpellStatsEdit.Create (SpellStatsType.Stat4, 448, 94.5f , 115.5f, 160, 16, 4));

		// A fresh object replaces the old one, and its three multiplier lists are created and
		// filled here; each ends up with 36 values, the same count as arrayLevels.
		dataGameStats = new DataGameStatsEdit ();
		dataGameStats.arrayCharStatsMultiplier = new List<float> ();
		// Runs from 1.06 at the first entry to 4.94 at the 36th.
		dataGameStats.arrayCharStatsMultiplier.Add (1.06f);
		dataGameStats.arrayCharStatsMultiplier.Add (1.15f);
		dataGameStats.arrayCharStatsMultiplier.Add (1.25f);
		dataGameStats.arrayCharStatsMultiplier.Add (1.44f);
		dataGameStats.arrayCharStatsMultiplier.Add (1.66f);
		dataGameStats.arrayCharStatsMultiplier.Add (1.75f);
		dataGameStats.arrayCharStatsMultiplier.Add (1.85f);
		dataGameStats.arrayCharStatsMultiplier.Add (2.04f);
		dataGameStats.arrayCharStatsMultiplier.Add (2.26f);
		dataGameStats.arrayCharStatsMultiplier.Add (2.35f);
		dataGameStats.arrayCharStatsMultiplier.Add (2.45f);
		dataGameStats.arrayCharStatsMultiplier.Add (2.64f);
		dataGameStats.arrayCharStatsMultiplier.Add (2.86f);
		dataGameStats.arrayCharStatsMultiplier.Add (2.95f);
		dataGameStats.arrayCharStatsMultiplier.Add (3.05f);
		dataGameStats.arrayCharStatsMultiplier.Add (3.24f);
		dataGameStats.arrayCharStatsMultiplier.Add (3.46f);
		dataGameStats.arrayCharStatsMultiplier.Add (3.55f);
		dataGameStats.arrayCharStatsMultiplier.Add (3.65f);
		dataGameStats.arrayCharStatsMultiplier.Add (3.84f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.06f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.15f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.25f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.34f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.46f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.47f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.49f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.54f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.66f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.65f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.65f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.74f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.86f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.85f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.85f);
		dataGameStats.arrayCharStatsMultiplier.Add (4.94f);

		dataGameStats.arrayCharCostsMultiplier = new List<float> ();
		// Starts at exactly 1.0 and reaches 14.64; the gap between neighbours grows from about 0.2
		// near the start to 0.57 at the end.
		dataGameStats.arrayCharCostsMultiplier.Add (1.0f);
		dataGameStats.arrayCharCostsMultiplier.Add (1.22f);
		dataGameStats.arrayCharCostsMultiplier.Add (1.42f);
		dataGameStats.arrayCharCostsMultiplier.Add (1.63f);
		dataGameStats.arrayCharCostsMultiplier.Add (1.85f);
		dataGameStats.arrayCharCostsMultiplier.Add (2.09f);
		dataGameStats.arrayCharCostsMultiplier.Add (2.34f);
		dataGameStats.arrayCharCostsMultiplier.Add (2.60f);
		dataGameStats.arrayCharCostsMultiplier.Add (2.87f);
		dataGameStats.arrayCharCostsMultiplier.Add (3.16f);
		dataGameStats.arrayCharCostsMultiplier.Add (3.46f);
		dataGameStats.arrayCharCostsMultiplier.Add (3.78f);
		dataGameStats.arrayCharCostsMultiplier.Add (4.11f);
		dataGameStats.arrayCharCostsMultiplier.Add (4.46f);
		dataGameStats.arrayCharCostsMultiplier.Add (4.83f);
		dataGameStats.arrayCharCostsMultiplier.Add (5.22f);
		dataGameStats.arrayCharCostsMultiplier.Add (5.62f);
		dataGameStats.arrayCharCostsMultiplier.Add (6.04f);
		dataGameStats.arrayCharCostsMultiplier.Add (6.49f);
		dataGameStats.arrayCharCostsMultiplier.Add (6.95f);
		dataGameStats.arrayCharCostsMultiplier.Add (7.44f);
		dataGameStats.arrayCharCostsMultiplier.Add (7.95f);
		dataGameStats.arrayCharCostsMultiplier.Add (8.49f);
		dataGameStats.arrayCharCostsMultiplier.Add (9.05f);
		dataGameStats.arrayCharCostsMultiplier.Add (9.42f);
		dataGameStats.arrayCharCostsMultiplier.Add (9.81f);
		dataGameStats.arrayCharCostsMultiplier.Add (10.26f);
		dataGameStats.arrayCharCostsMultiplier.Add (10.73f);
		dataGameStats.arrayCharCostsMultiplier.Add (11.08f);
		dataGameStats.arrayCharCostsMultiplier.Add (11.53f);
		dataGameStats.arrayCharCostsMultiplier.Add (12.00f);
		dataGameStats.arrayCharCostsMultiplier.Add (12.49f);
		dataGameStats.arrayCharCostsMultiplier.Add (13.00f);
		dataGameStats.arrayCharCostsMultiplier.Add (13.52f);
		dataGameStats.arrayCharCostsMultiplier.Add (14.07f);
		dataGameStats.arrayCharCostsMultiplier.Add (14.64f);

		dataGameStats.arrayCharUpgradeCostsMultiplier = new List<float> ();
		// Each entry is 1.06 raised to its one-based position, rounded to two decimals: 1.06,
		// 1.1236 rounds to 1.12, 1.191 to 1.19, and 1.06 to the 36th power, about 8.147, gives the
		// last value 8.15.
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.06f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.12f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.19f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.26f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.34f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.42f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.50f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.59f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.69f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.79f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (1.90f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (2.01f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (2.13f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (2.26f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (2.40f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (2.54f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (2.69f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (2.85f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (3.03f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (3.21f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (3.40f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (3.60f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (3.82f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (4.05f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (4.29f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (4.55f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (4.82f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (5.11f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (5.42f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (5.74f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (6.09f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (6.45f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (6.84f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (7.25f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (7.69f);
		dataGameStats.arrayCharUpgradeCostsMultiplier.Add (8.15f);

		// Single values stored on the new dataGameStats object and exported with it under
		// "GameStats" next to the three lists.
		dataGameStats.flyingSpeed = 12f;
		dataGameStats.wandMoveSpeed = 95f;
		dataGameStats.wandShootingSlowRate = 0.2f;
		dataGameStats.wandAmplitude = 55f;
		dataGameStats.charShootInterval = 0.08f;
		dataGameStats.boostHealthRegen = 0.03f;
		dataGameStats.boostManaRegen = 0.05f;

		// Four fixed ceilings set in one group; like the values above they only reach the file
		// through dataGameStats.GetJSON.
		dataGameStats.MaxPlayerHealth = 13000f;
		dataGameStats.MaxPlayerMana = 21000f;
		dataGameStats.MaxManaRegen = 4500f;
		dataGameStats.MaxSpellDamage = 15000f;

		// Two related amounts, with the enemy one at 1450 against 2000.
		dataGameStats.SplitAmount = 2000f;
		dataGameStats.EnemySplitAmount = 1450f;
	}

	/// <summary>
	/// Builds the whole JSON tree in memory before touching the disk, so an exception while
	/// building leaves the existing file as it was. Any list still null when this runs throws a
	/// NullReferenceException at its Count.
	/// </summary>
	public void InitContent()
	{
		// Parsing "{}" gives an empty SimpleJSON object to hang keys on; the implicit conversions
		// then turn the float and int fields into number nodes.
		JSONNode mainNode = JSON.Parse("{}");
		mainNode["Version"] = version;
		mainNode["OneCrystalInCoins"] = oneCrystalInCoins;
		// Enum values are written with ToString, so the file holds member names such as "dobby"
		// rather than their numeric values.
		mainNode["RateRewardCharId"] = RateRewardCharId.ToString();
		mainNode["GameParams"] = dataGameParams.GetJSON();

		// Each list becomes a JSON array in the same order as the C# list, so positions in the
		// file match list positions; the loops below repeat this pattern for every table.
		JSONArray levelsArray = new JSONArray();
		for (int i= 0; i< arrayLevels.Count; i++)
			levelsArray.Add(arrayLevels[i].GetJSON());
		mainNode["Levels"] = levelsArray;

		JSONArray charsArray = new JSONArray();
		for (int i= 0; i< arrayChars.Count; i++)
			charsArray.Add(arrayChars[i].GetJSON());
		mainNode["Chars"] = charsArray;

		JSONArray wandsArray = new JSONArray();
		for (int i= 0; i< arrayWands.Count; i++) 
			wandsArray.Add(arrayWands[i].GetJSON());
		mainNode["Wands"] = wandsArray;

		JSONArray spellsArray = new JSONArray();
		for (int i= 0; i< arraySpells.Count; i++) 
			spellsArray.Add(arraySpells[i].GetJSON());
		mainNode["Spells"] = spellsArray;
			
		JSONArray locArray = new JSONArray();
		for (int i= 0; i< arrayLocations.Count; i++) 
			locArray.Add(arrayLocations[i].GetJSON());
		mainNode["Locations"] = locArray;

		// All nine chests, including the SPECIAL ones, go into the same "Chests" array.
		JSONArray chestsArray = new JSONArray();
		for (int i= 0; i< arrayChests.Count; i++) 
			chestsArray.Add(arrayChests[i].GetJSON());
		mainNode["Chests"] = chestsArray;

		JSONArray boostsArray = new JSONArray();
		for (int i= 0; i< arrayBoosts.Count; i++) 
			boostsArray.Add(arrayBoosts[i].GetJSON());
		mainNode["Boosts"] = boostsArray;

		JSONArray schoolsArray = new JSONArray();
		for (int i= 0; i< arraySchools.Count; i++) 
			schoolsArray.Add(arraySchools[i].GetJSON());
		mainNode["Schools"] = schoolsArray;

		// Written as names, the same way as RateRewardCharId.
		mainNode["defaultWandID"] = defaultWandID.ToString();
		mainNode["defaultSpellID"] = defaultSpellID.ToString();


		// Floats are added to the array directly, with no GetJSON call, so each becomes a bare
		// number.
		JSONArray adArray = new JSONArray();
		for (int i= 0; i< arrayAdTimes.Count; i++) 
			adArray.Add(arrayAdTimes[i]);
		mainNode["AdTimes"] = adArray;

		JSONArray shopArray = new JSONArray();
		for (int i= 0; i< arrayShopCoins.Count; i++) 
			shopArray.Add(arrayShopCoins[i].GetJSON());
		mainNode["ShopCoins"] = shopArray;

		// The four opened lists are not exported at root level; they go into mainData below.
		JSONArray chestsForAddArray = new JSONArray();
		for (int i = 0; i < arrayChestsForAds.Count; i++)
			chestsForAddArray.Add (arrayChestsForAds [i].GetJSON ());
		mainNode["ChestsForAds"] = chestsForAddArray;


		// A second empty object gathers the starting unlocks and is attached to the root under
		// "Main" only after all four lists are added.
		JSONNode mainData = JSON.Parse("{}");
		// Chars values are converted with ToString, so the array holds member names such as
		// "dumbledore".
		JSONArray charsUnlockArray = new JSONArray();
		for (int i= 0; i< arrayOpenedChars.Count; i++) 
			charsUnlockArray.Add(arrayOpenedChars[i].ToString());
		mainData["OpenedChars"] = charsUnlockArray;

		JSONArray spellUnlockArray = new JSONArray();
		for (int i= 0; i< arrayOpenedSpells.Count; i++) 
			spellUnlockArray.Add(arrayOpenedSpells[i].ToString());
		mainData["OpenedSpells"] = spellUnlockArray;

		JSONArray wandUnlockArray = new JSONArray();
		for (int i= 0; i< arrayOpenedWands.Count; i++) 
			wandUnlockArray.Add(arrayOpenedWands[i].ToString());
		mainData["OpenedWands"] = wandUnlockArray;
			
		JSONArray locUnlockArray = new JSONArray();
		// Location entries are already strings and are added as they are, without conversion.
		for (int i= 0; i< arrayOpenedLocations.Count; i++) 
			locUnlockArray.Add(arrayOpenedLocations[i]);
		mainData["OpenedLocations"] = locUnlockArray;
		// Attaches the finished unlock object; lists after this point are written to the root
		// again.
		mainNode["Main"] = mainData;


		// The four stat tables are exported one after another under "EnemiesStats", "HeroesStats",
		// "WandsStats" and "SpellsStats".
		JSONArray enemyStatsNode = new JSONArray();
		for (int i= 0; i < arrayEnemyStats.Count; i++) 
			enemyStatsNode.Add(arrayEnemyStats[i].GetJSON());
		mainNode["EnemiesStats"] = enemyStatsNode;

		JSONArray heroStatsNode = new JSONArray();
		for (int i= 0; i < arrayHeroStats.Count; i++) 
			heroStatsNode.Add(arrayHeroStats[i].GetJSON());
		mainNode["HeroesStats"] = heroStatsNode;

		JSONArray wandStatsNode = new JSONArray();
		for (int i= 0; i < arrayWandStats.Count; i++) 
			wandStatsNode.Add(arrayWandStats[i].GetJSON());
		mainNode["WandsStats"] = wandStatsNode;

		JSONArray spellStatsNode = new JSONArray();
		for (int i=0; i < arraySpellStats.Count; i++) 
			spellStatsNode.Add(arraySpellStats[i].GetJSON());
		mainNode["SpellsStats"] = spellStatsNode;

		// dataGameStats brings its multiplier lists and single values into one nested node.
		mainNode["GameStats"] = dataGameStats.GetJSON();

		// Serializes the whole tree into one string before the file is opened.
		string contents = mainNode.ToString();

		//Write
		string filePath = "Assets/Resources/Data/Data.txt";
		// The relative path resolves against the process working directory, which in the Unity
		// editor is the project folder. File.CreateText creates the file or empties an existing
		// one, and throws DirectoryNotFoundException if Assets/Resources/Data does not exist.
		StreamWriter writer = File.CreateText( filePath );
		writer.Write( contents );
		// Close flushes the buffered text to disk and releases the file.
		writer.Close();
	}
}
