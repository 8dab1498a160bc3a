/*
 * Revive offer panel. While it is enabled, it listens for purchase results, and OnDisable removes
 * the listeners. With ads on, it offers REVIVE_PURCHASE1 and shows the remove-ads banner.
 * Otherwise it offers REVIVE_PURCHASE2 with the coin container shifted left. It displays the
 * summed coin amount, the store's localized price and the product name. Buy starts the purchase,
 * plays a sound and scales the panel out.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelNotEnoughCoins : MonoBehaviour
{
    public Text Text_Coins;
    public Text Text_Price;
    public Text Text_Header;
    public RectTransform Container_ReviveCoins;

    public GameObject Banner_RemoveAds;
    DataInAppAction _dataInAppAction;
    void Start()
    {

    }
    void OnEnable()
    {
        ManagerPurchase.Instance.CallBack_ProductPurchased += CallBack_ProcessPurchase;
        ManagerPurchase.Instance.CallBack_OnPurchaseFailed += CallBack_OnPurchaseFailed;
        if (ManagerAds.Instance.adsOn)
        {
            _dataInAppAction = ManagerGame.Instance.GetDataInAppAction(InAppProduct.REVIVE_PURCHASE1);
            Banner_RemoveAds.SetActive(true);
            Container_ReviveCoins.anchoredPosition = new Vector2(0, 0);
        }
        else
        {
            _dataInAppAction = ManagerGame.Instance.GetDataInAppAction(InAppProduct.REVIVE_PURCHASE2);
            Banner_RemoveAds.SetActive(false);
            // The shift of -156 applies only when the banner is hidden.
            Container_ReviveCoins.anchoredPosition = new Vector2(-156, 0);
        }
        int coins = 0;
        // Total coins is the sum of all price entries' values, so entries of 100 and 50 show 150.
        for (int i = 0; i < _dataInAppAction.ArrayDataPrice.Count; i++)
        {
            coins += _dataInAppAction.ArrayDataPrice[i].value;
        }
        Text_Coins.text = coins.ToString();
        DataInApp dataInApp = ManagerPurchase.Instance.GetDataInApp(_dataInAppAction.product);
        Text_Price.text = dataInApp.localizedPrice;
        Text_Header.text = InAppValue.GetInApp(_dataInAppAction.product).InAppName;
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
        // The success status opens for any purchased product.
        CanvasPanels.Instance.Panel_InAppPurchaseStatus.Open(PanelInAppPurchaseStatus.EState.Successful);
        // Only this panel's own product revives the player and closes the panel.
        if (_dataInAppAction.product == inAppProduct)
        {
            SceneGame.Instance.Revive();
            GetComponent<Animator>().SetTrigger("ScaleOut");
        }
    }
    void CallBack_OnPurchaseFailed(InAppProduct inAppProduct, string reason)
    {
        // Failures with no network show NoConnection, and all others show Failed.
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
