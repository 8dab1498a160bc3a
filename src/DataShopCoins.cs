/// <summary>
/// Serializable coin-shop entry that holds an identifier with coin and crystal amounts. Create sets
/// all three, and SetData later replaces only the two amounts.
/// </summary>
[System.Serializable]
public class DataShopCoins
{
	public ShopCoins shopCoinsID;
	public int coins;
	public int crystals;

	public static DataShopCoins Create(ShopCoins shopCoinsID, int coins, int crystals)
	{
		DataShopCoins dataShopCoins = new DataShopCoins();

		dataShopCoins.shopCoinsID = shopCoinsID;
		dataShopCoins.coins = coins;
		dataShopCoins.crystals = crystals;

		return dataShopCoins;
	}

	public void SetData(int coins, int crystals)
	{
		this.coins = coins;
		this.crystals = crystals;
	}
}
