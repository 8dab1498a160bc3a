/// <summary>
/// Wand stats come as a configured base plus a live copy made by Create, which keeps the base by
/// reference. MultiplyPower rescales only mana regeneration; shield cost, gold and crystal costs
/// and manaCostType keep the values copied at creation.
/// </summary>
[System.Serializable]
public class DataWandLiveStats
{
	/// <summary>
	/// This must be set through Create before wandStatsType or MultiplyPower is used.
	/// </summary>
	private DataWandBaseStats _dataWandBaseStats;
	public float manaRegen;
	public float shieldCost;
	public int costGold;
	public int costCrystals;
	public int manaCostType;

	public static DataWandLiveStats Create(DataWandBaseStats dataWandBaseStats)
	{
		DataWandLiveStats dataWandLiveStats = new DataWandLiveStats();

		dataWandLiveStats._dataWandBaseStats = dataWandBaseStats;
		dataWandLiveStats.manaRegen = dataWandBaseStats.manaRegen;
		dataWandLiveStats.shieldCost = dataWandBaseStats.shieldCost;
		dataWandLiveStats.costGold = dataWandBaseStats.costGold;
		dataWandLiveStats.costCrystals = dataWandBaseStats.costCrystals;
		dataWandLiveStats.manaCostType = dataWandBaseStats.manaCostType;

		return dataWandLiveStats;
	}
	public WandStatsType wandStatsType
	{
		get { return _dataWandBaseStats.wandStatsType; }
	}
	/// <summary>
	/// Each call starts from the base: base manaRegen 5 with mult 1.5 gives 7.5, and calling again
	/// with 1.5 still gives 7.5.
	/// </summary>
	public void MultiplyPower(float mult)
	{
		manaRegen = _dataWandBaseStats.manaRegen * mult;
	}
}
[System.Serializable]
public class DataWandBaseStats
{
	public WandStatsType wandStatsType;
 	public float manaRegen;
	public float shieldCost;
	public int costGold;
	public int costCrystals;
	public int manaCostType;

	public static DataWandBaseStats Create(WandStatsType wandStatsType, float manaRegen, float shieldCost, int costGold, int costCrystals, int manaCostType)
	{
		DataWandBaseStats dataWandBaseStats = new DataWandBaseStats();

		dataWandBaseStats.wandStatsType = wandStatsType;
		dataWandBaseStats.manaRegen = manaRegen;
		dataWandBaseStats.shieldCost = shieldCost;
		dataWandBaseStats.costGold = costGold;
		dataWandBaseStats.costCrystals = costCrystals;
		dataWandBaseStats.manaCostType = manaCostType;

		return dataWandBaseStats;
	}
}
