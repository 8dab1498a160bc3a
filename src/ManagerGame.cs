/*
 * Awake parses the data text once and fills the product lists, the levels, the base stat tables,
 * the in-app offers and GameStats. The product lists share one path through ReadProduct, which
 * sets each product's state from the id lists under "Main". After Awake the lookups search these
 * lists by id or stats type, and the New counts compare them with the player's level.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;

/// <summary>
/// The game's side of the balance data: Awake reads the file that ManagerEditor writes, as
/// Resources "Data/Data", and keeps the products, their base stats and the player.
/// </summary>
public class ManagerGame : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so a caller that runs before this Awake sees null, and a later instance
	/// replaces an earlier one.
	/// </summary>
	private static ManagerGame _instance = null;
	public static ManagerGame Instance {
		get {
			return _instance;
		}
	}

	public DataGameStats GameStats;
	public DataPlayer Player;
	public List<DataChar> arrayChars;
	public List<DataChar> arrayCharsShop;
	public List<DataWand> arrayWands;
	public List<DataSpell> arraySpells;
	public List<DataChest> arrayChests;
	public List<DataLevel> arrayLevels;

	List<DataHeroBaseStats> _arrayHeroStats;
	List<DataWandBaseStats> _arrayWandStats;
	List<DataSpellBaseStats> _arraySpellStats;
	List<DataInAppAction> _arrayInAppActions;

	void Awake()
	{
		_instance = this;
		// Resources.Load returns null when no asset exists at that path, and reading text from it
		// then throws before any list is filled.
		JSONNode data = JSON.Parse(Resources.Load<TextAsset>("Data/Data").text);
		JSONNode opened = data["Main"];
		// The player is not read from the file. It starts at level 1 with all three boosts
		// passive.
		Player = DataPlayer.Create();

		arrayChars = new List<DataChar>();
		for (int i = 0; i < data["Chars"].Count; i++) {
			JSONNode node = data["Chars"][i];
			// ReadProduct fills the shared fields. The char-specific fields come from the same
			// node afterwards, and LevelAdditional is left at 0.
			DataChar dataChar = ReadProduct<DataChar>(node, opened["OpenedChars"], "charID");
			dataChar.CharID = Parse<Chars>(node["charID"]);
			dataChar.CharType = Parse<CharTypes>(node["charTypes"]);
			dataChar.StatsType = Parse<CharStatsType>(node["charStatsType"]);
			arrayChars.Add(dataChar);
		}
		// FindAll keeps the file order and builds a separate list, so a char added to arrayChars
		// later is not in the shop.
		arrayCharsShop = arrayChars.FindAll(item => item.CharType == CharTypes.Player);
		arrayWands = new List<DataWand>();
		for (int i = 0; i < data["Wands"].Count; i++) {
			JSONNode node = data["Wands"][i];
			DataWand dataWand = ReadProduct<DataWand>(node, opened["OpenedWands"], "wandID");
			dataWand.WandID = Parse<Wands>(node["wandID"]);
			dataWand.StatsType = Parse<WandStatsType>(node["wandStatsType"]);
			arrayWands.Add(dataWand);
		}
		arraySpells = new List<DataSpell>();
		for (int i = 0; i < data["Spells"].Count; i++) {
			JSONNode node = data["Spells"][i];
			DataSpell dataSpell = ReadProduct<DataSpell>(node, opened["OpenedSpells"], "spellID");
			dataSpell.SpellID = Parse<Spells>(node["spellID"]);
			dataSpell.StatsType = Parse<SpellStatsType>(node["spellStatsType"]);
			arraySpells.Add(dataSpell);
		}

		// Chests are bought each time, so none is ever opened.
		arrayChests = new List<DataChest>();
		for (int i = 0; i < data["Chests"].Count; i++) {
			// An empty array gives ReadProduct nothing to match, so every chest stays Closed.
			DataChest dataChest = ReadProduct<DataChest>(data["Chests"][i], new JSONArray(), "chestID");
			dataChest.ChestID = Parse<Chests>(data["Chests"][i]["chestID"]);
			arrayChests.Add(dataChest);
		}

		arrayLevels = new List<DataLevel>();
		for (int i = 0; i < data["Levels"].Count; i++) {
			JSONNode node = data["Levels"][i];
			DataLevel dataLevel = DataLevel.Create(node["level"].AsInt, node["time"].AsInt);
			for (int j = 0; j < node["chests"].Count; j++) {
				// Chests keep their file order within each level, and ChestTaken starts false.
				dataLevel.ArrayDataChest.Add(DataLineChest.Create(Parse<Chests>(node["chests"][j]["chestID"]), node["chests"][j]["percent"].AsFloat));
			}
			arrayLevels.Add(dataLevel);
		}

		_arrayHeroStats = new List<DataHeroBaseStats>();
		for (int i = 0; i < data["HeroesStats"].Count; i++) {
			JSONNode node = data["HeroesStats"][i];
			// Rows are kept in file order, and the lookups return the first row of a type, so a
			// later duplicate of a stats type is never used.
			_arrayHeroStats.Add(DataHeroBaseStats.Create(Parse<CharStatsType>(node["charStatsType"]), node["health"].AsFloat, node["mana"].AsFloat, node["costGold"].AsInt, node["costCrystals"].AsInt));
		}
		_arrayWandStats = new List<DataWandBaseStats>();
		for (int i = 0; i < data["WandsStats"].Count; i++) {
			JSONNode node = data["WandsStats"][i];
			_arrayWandStats.Add(DataWandBaseStats.Create(Parse<WandStatsType>(node["wandStatsType"]), node["manaRegen"].AsFloat, node["shieldCost"].AsFloat, node["costGold"].AsInt, node["costCrystals"].AsInt, node["manaCostType"].AsInt));
		}
		_arraySpellStats = new List<DataSpellBaseStats>();
		for (int i = 0; i < data["SpellsStats"].Count; i++) {
			JSONNode node = data["SpellsStats"][i];
			_arraySpellStats.Add(DataSpellBaseStats.Create(Parse<SpellStatsType>(node["spellStatsType"]), node["manaCost"].AsFloat, node["damageMin"].AsFloat, node["damageMax"].AsFloat, node["costGold"].AsInt, node["costCrystals"].AsInt, node["manaCostType"].AsInt));
		}

		// One offer per product of the catalog, with the product's coins as its price entry.
		_arrayInAppActions = new List<DataInAppAction>();
		// Offers follow the enum's declared order. For example, REVIVE_PURCHASE2 gets one
		// RandCoins entry of 500.
		foreach (InAppProduct product in Enum.GetValues<InAppProduct>()) {
			DataInAppAction dataInAppAction = DataInAppAction.Create(product);
			dataInAppAction.AddDataPrice(RewardTypes.RandCoins, RewardValues.NONE, InAppValue.GetInApp(product).Coins);
			_arrayInAppActions.Add(dataInAppAction);
		}

		JSONNode stats = data["GameStats"];
		GameStats = new DataGameStats();
		GameStats.arrayCharStatsMultiplier = ReadFloats(stats["CharStatsMultipliers"]);
		GameStats.arrayCharCostsMultiplier = ReadFloats(stats["CharCostsMultipliers"]);
		GameStats.arrayCharUpgradeCostsMultiplier = ReadFloats(stats["CharUpgradeCostsMultipliers"]);
		GameStats.flyingSpeed = stats["flyingSpeed"].AsFloat;
		GameStats.wandMoveSpeed = stats["wandMoveSpeed"].AsFloat;
		GameStats.wandShootingSlowRate = stats["wandShootingSlowRate"].AsFloat;
		GameStats.wandAmplitude = stats["wandAmplitude"].AsFloat;
		GameStats.charShootInterval = stats["charShootInterval"].AsFloat;
		GameStats.boostManaRegen = stats["boostManaRegen"].AsFloat;
		GameStats.boostHealthRegen = stats["boostHealthRegen"].AsFloat;
		GameStats.MaxPlayerHealth = stats["MaxPlayerHealth"].AsFloat;
		GameStats.MaxPlayerMana = stats["MaxPlayerMana"].AsFloat;
		GameStats.MaxManaRegen = stats["MaxManaRegen"].AsFloat;
		GameStats.MaxSpellDamage = stats["MaxSpellDamage"].AsFloat;
		GameStats.SplitAmount = stats["SplitAmount"].AsFloat;
		GameStats.EnemySplitAmount = stats["EnemySplitAmount"].AsFloat;
	}

	/// <summary>
	/// A product is opened when its id is in the matching list under "Main" of the data file.
	/// </summary>
	static T ReadProduct<T>(JSONNode node, JSONNode openedIDs, string idKey) where T : DataProduct, new()
	{
		// The new() constraint lets one reader build chars, wands, spells and chests alike.
		T product = new T();
		product.Name = node["name"].Value;
		product.Level = node["level"].AsInt;
		product.ProductState = ProductStates.Closed;
		// The ids are compared as plain strings, so an opened id must match the product's id text
		// exactly. The loop does not stop at a match, and a repeated id only sets Opened again.
		for (int i = 0; i < openedIDs.Count; i++) {
			if (openedIDs[i].Value == node[idKey].Value) {
				product.ProductState = ProductStates.Opened;
			}
		}
		return product;
	}

	static T Parse<T>(JSONNode node) where T : struct, Enum
	{
		// Enum.Parse throws for a name the enum lacks, so one unknown id in the data ends Awake
		// early and leaves the later lists unset.
		return Enum.Parse<T>(node.Value);
	}

	static List<float> ReadFloats(JSONNode node)
	{
		List<float> list = new List<float>();
		for (int i = 0; i < node.Count; i++) {
			list.Add(node[i].AsFloat);
		}
		return list;
	}

	/// <summary>
	/// Heroes, wands and spells that the player can open since reaching this level.
	/// </summary>
	public int NewChars { get { return CountNew(arrayCharsShop); } }
	public int NewWands { get { return CountNew(arrayWands); } }
	public int NewSpells { get { return CountNew(arraySpells); } }

	/// <summary>
	/// A product counts only when it is Closed and its Level equals the player's level exactly. For
	/// example, at player level 3 a closed wand of level 3 counts, but a closed wand of level 2
	/// does not. The count is recomputed on each read.
	/// </summary>
	int CountNew<T>(List<T> products) where T : DataProduct
	{
		return products.FindAll(item => item.ProductState == ProductStates.Closed && item.Level == Player.Level).Count;
	}

	public DataChar GetCharByID(Chars charID)
	{
		// Find returns the first match, or null when no product has that id.
		return arrayChars.Find(item => item.CharID == charID);
	}

	public DataWand GetWandByID(Wands wandID)
	{
		return arrayWands.Find(item => item.WandID == wandID);
	}

	public DataSpell GetSpellByID(Spells spellID)
	{
		return arraySpells.Find(item => item.SpellID == spellID);
	}

	public DataInAppAction GetDataInAppAction(InAppProduct product)
	{
		// Awake builds one offer for each InAppProduct, so every declared product finds one.
		return _arrayInAppActions.Find(item => item.product == product);
	}

	public DataHeroBaseStats GetHeroStats(CharStatsType charStatsType)
	{
		// Returns null when the file has no row for that stats type.
		return _arrayHeroStats.Find(item => item.charStatsType == charStatsType);
	}

	public DataWandBaseStats GetWandStats(WandStatsType wandStatsType)
	{
		return _arrayWandStats.Find(item => item.wandStatsType == wandStatsType);
	}

	public DataSpellBaseStats GetSpellStats(SpellStatsType spellStatsType)
	{
		return _arraySpellStats.Find(item => item.spellStatsType == spellStatsType);
	}
}
