using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

/// <summary>
/// One coin-shop pack with the coins and crystals it grants; the editor twin of DataShopCoins.
/// </summary>
[Serializable]
public class DataShopCoinsEditor
{
    public ShopCoins shopCoinsID;
    public int coins;
    public int crystals;

    public static DataShopCoinsEditor Create(ShopCoins shopCoinsID, int coins, int crystals)
    {
        var data = new DataShopCoinsEditor();
        data.shopCoinsID = shopCoinsID;
        data.coins = coins;
        data.crystals = crystals;
        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["shopCoinsID"] = shopCoinsID.ToString();
        item["coins"] = coins;
        item["crystals"] = crystals;

        return item;
    }
}
