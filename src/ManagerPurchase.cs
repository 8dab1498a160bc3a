using System;
using System.Collections.Generic;
using UnityEngine;
using AppStore;

/// <summary>
/// What the store knows of one product: its price in the player's currency and whether it is
/// bought.
/// </summary>
public class DataInApp
{
	public string localizedPrice;
	public bool purchased;

	public bool Purchased()
	{
		return purchased;
	}
}

/// <summary>
/// The game's side of the app store: it gives the store the catalog, starts purchases, and tells
/// the offers how each one ended.
/// </summary>
public class ManagerPurchase : MonoBehaviour
{
	private static ManagerPurchase _instance = null;
	public static ManagerPurchase Instance {
		get {
			return _instance;
		}
	}

	public Action<InAppProduct> CallBack_ProductPurchased;
	public Action<InAppProduct, string> CallBack_OnPurchaseFailed;

	readonly Dictionary<string, InAppProduct> _arrayProducts = new Dictionary<string, InAppProduct>();

	void Awake()
	{
		_instance = this;
		Dictionary<string, decimal> prices = new Dictionary<string, decimal>();
		foreach (InAppProduct product in Enum.GetValues<InAppProduct>()) {
			InApp inApp = InAppValue.GetInApp(product);
			_arrayProducts[inApp.InAppID] = product;
			prices[inApp.InAppID] = inApp.Price;
		}
		Store.Initialize(prices, OnPurchased, OnPurchaseFailed);
	}

	public DataInApp GetDataInApp(InAppProduct product)
	{
		string inAppID = InAppValue.GetInApp(product).InAppID;
		DataInApp dataInApp = new DataInApp();
		dataInApp.localizedPrice = Store.LocalizedPrice(inAppID);
		dataInApp.purchased = Store.Owns(inAppID);
		return dataInApp;
	}

	public static void BuyProduct(InAppProduct product)
	{
		Store.Purchase(InAppValue.GetInApp(product).InAppID);
	}

	void OnPurchased(string inAppID)
	{
		CallBack_ProductPurchased?.Invoke(_arrayProducts[inAppID]);
	}

	void OnPurchaseFailed(string inAppID, string reason)
	{
		CallBack_OnPurchaseFailed?.Invoke(_arrayProducts[inAppID], reason);
	}
}
