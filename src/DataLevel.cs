using System.Collections.Generic;

/// <summary>
/// One level as the game reads it: how long it lasts and the chests along its line.
/// </summary>
[System.Serializable]
public class DataLevel
{
	public int Level;
	public int Time;
	public List<DataLineChest> ArrayDataChest;

	public static DataLevel Create(int level, int time)
	{
		DataLevel dataLevel = new DataLevel();

		dataLevel.Level = level;
		dataLevel.Time = time;
		dataLevel.ArrayDataChest = new List<DataLineChest>();

		return dataLevel;
	}
}

/// <summary>
/// A chest on the level's line at Percent of its length; ChestTaken once the player has it.
/// </summary>
[System.Serializable]
public class DataLineChest
{
	public Chests ChestID;
	public float Percent;
	public bool ChestTaken;

	public static DataLineChest Create(Chests chestID, float percent)
	{
		DataLineChest dataLineChest = new DataLineChest();

		dataLineChest.ChestID = chestID;
		dataLineChest.Percent = percent;

		return dataLineChest;
	}
}
