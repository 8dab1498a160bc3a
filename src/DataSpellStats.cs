/// <summary>
/// Spell stats come as a configured base and a live copy. Create copies every base value and keeps
/// the base by reference, and MultiplyPower later rescales mana cost and damage from that base.
/// </summary>
[System.Serializable]
public class DataSpellLiveStats
{
	/// <summary>
	/// This is set only by Create, and spellStatsType and MultiplyPower both read it.
	/// </summary>
	private DataSpellBaseStats _dataSpellBaseStats;
	public float manaCost;
	public float damageMin;
	public float damageMax;
	public int costGold;
	public int costCrystals;
	public int manaCostType;

	public static DataSpellLiveStats Create(DataSpellBaseStats dataSpellBaseStats)
	{
		DataSpellLiveStats dataSpellLiveStats = new DataSpellLiveStats();

		dataSpellLiveStats._dataSpellBaseStats = dataSpellBaseStats;
		dataSpellLiveStats.manaCost = dataSpellBaseStats.manaCost;
		dataSpellLiveStats.damageMin = dataSpellBaseStats.damageMin;
		dataSpellLiveStats.damageMax = dataSpellBaseStats.damageMax;
		dataSpellLiveStats.costGold = dataSpellBaseStats.costGold;
		dataSpellLiveStats.costCrystals = dataSpellBaseStats.costCrystals;
		dataSpellLiveStats.manaCostType = dataSpellBaseStats.manaCostType;

		return dataSpellLiveStats;
	}
	public SpellStatsType spellStatsType
	{
		get { return _dataSpellBaseStats.spellStatsType; }
	}
	/// <summary>
	/// Mana cost scales with damage by the same factor, always starting from base values. Base
	/// manaCost 8 and damage 20–30 with mult 2 give 16 and 40–60, and a second call with 2 still
	/// gives 16. Gold and crystal costs and manaCostType stay as copied.
	/// </summary>
	public void MultiplyPower(float mult)
	{
		manaCost = _dataSpellBaseStats.manaCost * mult;
		damageMin = _dataSpellBaseStats.damageMin * mult;
		damageMax = _dataSpellBaseStats.damageMax * mult;
	}
}
[System.Serializable]
public class DataSpellBaseStats
{
	public SpellStatsType spellStatsType;
	public float manaCost;
	public float damageMin;
	public float damageMax;
	public int costGold;
	public int costCrystals;
	public int manaCostType;

	public static DataSpellBaseStats Create(SpellStatsType spellStatsType, float manaCost, float damageMin, float damageMax, int costGold, int costCrystals, int manaCostType)
	{
		DataSpellBaseStats dataSpellBaseStats = new DataSpellBaseStats();

		dataSpellBaseStats.spellStatsType = spellStatsType;
		dataSpellBaseStats.manaCost = manaCost;
		dataSpellBaseStats.damageMin = damageMin;
		dataSpellBaseStats.damageMax = damageMax;
		dataSpellBaseStats.costGold = costGold;
		dataSpellBaseStats.costCrystals = costCrystals;
		dataSpellBaseStats.manaCostType = manaCostType;

		return dataSpellBaseStats;
	}
}
