/// <summary>
/// Enemy stats come in two layers: DataEnemyBaseStats holds the configured values, and
/// DataEnemyLiveStats copies them through Create while keeping a reference to the base object.
/// MultiplyPower then rescales damage and health from that base, so the live copy can be rescaled
/// many times without the values drifting.
/// </summary>
[System.Serializable]
public class DataEnemyLiveStats
{
	/// <summary>
	/// This is shared by reference, not copied. Unity does not serialize this private field, so
	/// only instances made by Create have it set, and charStatsType and MultiplyPower both depend
	/// on it.
	/// </summary>
	private DataEnemyBaseStats _dataEnemyBaseStats;
	public float damageMin;
	public float damageMax;
	public float missChance;
	public float healthMin;
	public float healthMax;
	public float healthRegen;
	public float intervalMin;
	public float intervalMax;
	public float moveSpeed;

	public static DataEnemyLiveStats Create(DataEnemyBaseStats dataEnemyBaseStats)
	{
		DataEnemyLiveStats dataEnemyLiveStats = new DataEnemyLiveStats();

		dataEnemyLiveStats._dataEnemyBaseStats = dataEnemyBaseStats;
		dataEnemyLiveStats.damageMin = dataEnemyBaseStats.damageMin;
		dataEnemyLiveStats.damageMax = dataEnemyBaseStats.damageMax;
		dataEnemyLiveStats.missChance = dataEnemyBaseStats.missChance;
		dataEnemyLiveStats.healthMin = dataEnemyBaseStats.healthMin;
		dataEnemyLiveStats.healthMax = dataEnemyBaseStats.healthMax;
		dataEnemyLiveStats.healthRegen = dataEnemyBaseStats.healthRegen;
		dataEnemyLiveStats.intervalMin = dataEnemyBaseStats.intervalMin;
		dataEnemyLiveStats.intervalMax = dataEnemyBaseStats.intervalMax;
		dataEnemyLiveStats.moveSpeed = dataEnemyBaseStats.moveSpeed;

		return dataEnemyLiveStats;
	}
	/// <summary>
	/// This is read from the base on every access, so it follows any later change to the base
	/// object.
	/// </summary>
	public CharStatsType charStatsType
	{
		get { return _dataEnemyBaseStats.charStatsType; }
	}
	/// <summary>
	/// Values are recomputed from the base rather than from the current ones. For example, base
	/// damageMin 10 with mult 1.5 gives 15, and a later mult 2 gives 20, not 30. Miss chance,
	/// regen, intervals and move speed keep the values copied by Create.
	/// </summary>
	public void MultiplyPower(float mult)
	{
		damageMin = _dataEnemyBaseStats.damageMin * mult;
		damageMax = _dataEnemyBaseStats.damageMax * mult;
		healthMin = _dataEnemyBaseStats.healthMin * mult;
		healthMax = _dataEnemyBaseStats.healthMax * mult;
	}
}
[System.Serializable]
public class DataEnemyBaseStats
{
	public CharStatsType charStatsType;
	public float damageMin;
	public float damageMax;
	public float missChance;
	public float healthMin;
	public float healthMax;
	public float healthRegen;
	public float intervalMin;
	public float intervalMax;
	public float moveSpeed;

	public static DataEnemyBaseStats Create(CharStatsType charStatsType, float damageMin, float damageMax, float missChance, float healthMin, float healthMax, float healthRegen, float intervalMin, float intervalMax, float moveSpeed)
	{
		DataEnemyBaseStats dataEnemyBaseStats = new DataEnemyBaseStats();

		dataEnemyBaseStats.charStatsType = charStatsType;
		dataEnemyBaseStats.damageMin = damageMin;
		dataEnemyBaseStats.damageMax = damageMax;
		dataEnemyBaseStats.missChance = missChance;
		dataEnemyBaseStats.healthMin = healthMin;
		dataEnemyBaseStats.healthMax = healthMax;
		dataEnemyBaseStats.healthRegen = healthRegen;
		dataEnemyBaseStats.intervalMin = intervalMin;
		dataEnemyBaseStats.intervalMax = intervalMax;
		dataEnemyBaseStats.moveSpeed = moveSpeed;

		return dataEnemyBaseStats;
	}
}
