/// <summary>
/// One product of the store's catalog: its store id, the name the offer shows, its price in dollars
/// and the coins it gives.
/// </summary>
public class InApp
{
	public string InAppID;
	public string InAppName;
	public decimal Price;
	public int Coins;

	public static InApp Create(string inAppID, string inAppName, decimal price, int coins)
	{
		InApp inApp = new InApp();

		inApp.InAppID = inAppID;
		inApp.InAppName = inAppName;
		inApp.Price = price;
		inApp.Coins = coins;

		return inApp;
	}
}

/// <summary>
/// The in-app catalog.
/// </summary>
public static class InAppValue
{
	public static InApp GetInApp(InAppProduct product)
	{
		switch (product) {
		case InAppProduct.REVIVE_PURCHASE1:
			return InApp.Create("com.wizardduel.inapp.revive1", "REVIVE AND NO ADS", 2.99m, 500);
		case InAppProduct.REVIVE_PURCHASE2:
			return InApp.Create("com.wizardduel.inapp.revive2", "REVIVE", 1.99m, 500);
		default:
			return InApp.Create("com.wizardduel.inapp.revivecoins", "COINS", 0.99m, 250);
		}
	}
}
