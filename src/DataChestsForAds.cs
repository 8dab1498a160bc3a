/// <summary>
/// Serializable record that pairs a chest identifier with an integer possibility value; Create sets
/// both in one step.
/// </summary>
[System.Serializable]
public class DataChestsForAds
{
	public Chests chestID;
	public int possibility;

	public static DataChestsForAds Create(Chests chestID, int possibility)
	{
		DataChestsForAds dataChestsForAds = new DataChestsForAds();

		dataChestsForAds.chestID = chestID;
		dataChestsForAds.possibility = possibility;

		return dataChestsForAds;
	}
}
