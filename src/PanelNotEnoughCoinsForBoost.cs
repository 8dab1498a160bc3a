/*
 * Coin offer panel built like the revive offer, but always for REVIVE_PURCHASECOINS. OnEnable adds
 * purchase listeners, which OnDisable removes, and shows the summed coin amount and the localized
 * price. A success for any product opens the success status, but only this product closes the
 * panel. Failures show NoConnection or Failed depending on network reachability.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelNotEnoughCoinsForBoost : MonoBehaviour
{
    public Text Text_Coins;
    public Text Text_Price;
    DataInAppAction _dataInAppAction;
    void OnEnable()
    {
        ManagerPurchase.Instance.CallBack_ProductPurchased += CallBack_ProcessPurchase;
        ManagerPurchase.Instance.CallBack_OnPurchaseFailed += CallBack_OnPurchaseFailed;

        _dataInAppAction = ManagerGame.Instance.GetDataInAppAction(InAppProduct.REVIVE_PURCHASECOINS);
        int coins = 0;
        // Adds up every price entry's value to get the coins shown.
        for (int i = 0; i < _dataInAppAction.ArrayDataPrice.Count; i++)
        {
            coins += _dataInAppAction.ArrayDataPrice[i].value;
        }
        Text_Coins.text = coins.ToString();
        DataInApp dataInApp = ManagerPurchase.Instance.GetDataInApp(_dataInAppAction.product);
        Text_Price.text = dataInApp.localizedPrice;
    }
    public void Trigger_ButtonClick_Buy()
    {
        ManagerPurchase.BuyProduct(_dataInAppAction.product);
        GetComponent<Animator>().SetTrigger("ScaleOut");

       ManagerSounds.PlayEffect("fx_addcoins");
    }
    public void Trigger_ButtonClick_Close()
    {
        GetComponent<Animator>().SetTrigger("ScaleOut");
    }
    void OnDisable()
    {
        ManagerPurchase.Instance.CallBack_ProductPurchased -= CallBack_ProcessPurchase;
        ManagerPurchase.Instance.CallBack_OnPurchaseFailed -= CallBack_OnPurchaseFailed;
    }
    public void CallBack_ProcessPurchase(InAppProduct inAppProduct)
    {
        CanvasPanels.Instance.Panel_InAppPurchaseStatus.Open(PanelInAppPurchaseStatus.EState.Successful);
        if (_dataInAppAction.product == inAppProduct)
        {
            GetComponent<Animator>().SetTrigger("ScaleOut");
        }
    }
    void CallBack_OnPurchaseFailed(InAppProduct inAppProduct, string reason)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			CanvasPanels.Instance.Panel_InAppPurchaseStatus.Open(PanelInAppPurchaseStatus.EState.NoConnection);
		}
		else
		{
			CanvasPanels.Instance.Panel_InAppPurchaseStatus.Open(PanelInAppPurchaseStatus.EState.Failed);
		}
    }
}
