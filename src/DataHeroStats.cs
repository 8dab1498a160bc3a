/// <summary>
/// Hero stats are split into a configured base and a live copy made by Create, which keeps a
/// reference to the base. MultiplyPower rescales health and mana from that base and leaves the gold
/// and crystal costs as they were copied.
/// </summary>
[System.Serializable]
public class DataHeroLiveStats
{
	/// <summary>
	/// This is set only by Create, and both charStatsType and MultiplyPower need it.
	/// </summary>
	private DataHeroBaseStats _dataHeroBaseStats;
	public float health;
	public float mana;
	public int costGold;
	public int costCrystals;

	public static DataHeroLiveStats Create(DataHeroBaseStats dataHeroBaseStats)
	{
		DataHeroLiveStats dataHeroLiveStats = new DataHeroLiveStats();

		dataHeroLiveStats._dataHeroBaseStats = dataHeroBaseStats;
		dataHeroLiveStats.health = dataHeroBaseStats.health;
		dataHeroLiveStats.mana = dataHeroBaseStats.mana;
		dataHeroLiveStats.costGold = dataHeroBaseStats.costGold;
		dataHeroLiveStats.costCrystals = dataHeroBaseStats.costCrystals;

		return dataHeroLiveStats;
	}
	public CharStatsType charStatsType
	{
		get { return _dataHeroBaseStats.charStatsType; }
	}
	/// <summary>
	/// Each call starts from the base: base health 100 with mult 1.2 gives 120, whatever multiplier
	/// was used before.
	/// </summary>
	public void MultiplyPower(float mult)
	{
		health = _dataHeroBaseStats.health * mult;
		mana = _dataHeroBaseStats.mana * mult;
	}
}
[System.Serializable]
public class DataHeroBaseStats
{
	public CharStatsType charStatsType;
	public float health;
	public float mana;
	public int costGold;
	public int costCrystals;

	public static DataHeroBaseStats Create(CharStatsType charStatsType, float health, float mana, int costGold, int costCrystals)
	{
		DataHeroBaseStats dataHeroBaseStats = new DataHeroBaseStats();

		dataHeroBaseStats.charStatsType = charStatsType;
		dataHeroBaseStats.health = health;
		dataHeroBaseStats.mana = mana;
		dataHeroBaseStats.costGold = costGold;
		dataHeroBaseStats.costCrystals = costCrystals;

		return dataHeroBaseStats;
	}
}
