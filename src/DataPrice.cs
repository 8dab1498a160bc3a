/// <summary>
/// One reward of an offer: its kind and how much of it.
/// </summary>
[System.Serializable]
public class DataPrice
{
	public RewardTypes rewardType;
	public RewardValues rewardValuesID;
	public int value;

	public static DataPrice Create(RewardTypes rewardType, RewardValues rewardValuesID, int value)
	{
		DataPrice dataPrice = new DataPrice();

		dataPrice.rewardType = rewardType;
		dataPrice.rewardValuesID = rewardValuesID;
		dataPrice.value = value;

		return dataPrice;
	}
}
