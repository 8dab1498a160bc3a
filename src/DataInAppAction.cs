/*
 * Describes one in-app purchase offer. Create stores the product, derives a short action ID from
 * the product's in-app ID, and starts an empty price list that AddDataPrice fills. Purchase state
 * and the localized price are not stored; they are fetched from ManagerPurchase on each read.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class DataInAppAction
{
	[SerializeField] private InAppProduct _product;
	[SerializeField] private string _inAppActionID;
	private bool _isSpecial;
	private List<DataPrice> _arrayDataPrice;

	public static DataInAppAction Create(InAppProduct product, bool isSpecial = false)
	{
		DataInAppAction dataInAppAction = new DataInAppAction();

		dataInAppAction._product = product;
		dataInAppAction._isSpecial = isSpecial;

		// This keeps the text after the last dot, so an ID like a.b.pack yields pack, and an ID
		// with no dot is kept whole.
		char[] delimiterChars = { '.' };
		string inAppID = InAppValue.GetInApp(product).InAppID;
		string[] splitInAppID = inAppID.Split(delimiterChars);
		dataInAppAction._inAppActionID = splitInAppID[splitInAppID.Length - 1];

		dataInAppAction._arrayDataPrice = new List<DataPrice>();
		return dataInAppAction;
	}
	public void AddDataPrice(RewardTypes rewardType, RewardValues rewardValuesID, int value)
	{
		_arrayDataPrice.Add(DataPrice.Create(rewardType, rewardValuesID, value));
	}
	public bool IsSpecial
	{
		get { return _isSpecial; }
	}
	public bool IsPurchased
	{
		get
		{
			DataInApp dataInApp = ManagerPurchase.Instance.GetDataInApp(_product);
			return dataInApp.Purchased();
		}
	}
	public string LocalizedPrice
	{
		get
		{
			DataInApp dataInApp = ManagerPurchase.Instance.GetDataInApp(_product);
			return dataInApp.localizedPrice;
		}
	}
	public InAppProduct product
	{
		get { return _product; }
	}
	public string InAppActionID
	{
		get { return _inAppActionID; }
	}
	public List<DataPrice> ArrayDataPrice
	{
		get { return _arrayDataPrice; }
	}
}
