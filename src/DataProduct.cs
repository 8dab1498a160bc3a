/// <summary>
/// A product of the shop as the game reads it from the data file: its level, the level added by
/// upgrades, and whether the player has it.
/// </summary>
[System.Serializable]
public class DataProduct
{
	public string Name;
	public int Level;
	public int LevelAdditional;
	public ProductStates ProductState;
}

[System.Serializable]
public class DataChar : DataProduct
{
	public Chars CharID;
	public CharTypes CharType;
	public CharStatsType StatsType;
}

[System.Serializable]
public class DataWand : DataProduct
{
	public Wands WandID;
	public WandStatsType StatsType;
}

[System.Serializable]
public class DataSpell : DataProduct
{
	public Spells SpellID;
	public SpellStatsType StatsType;
}

[System.Serializable]
public class DataChest : DataProduct
{
	public Chests ChestID;
}
