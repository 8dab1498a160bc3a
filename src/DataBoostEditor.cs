/*
 * Holds one boost entry (an enum ID, a name and a coin price) without the DataProductEditor base;
 * Create fills a new instance and GetJSON writes it as a flat SimpleJSON object.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataBoostEditor
{
    public Boosts boostID;
    public string name;
    public int priceInCoins;

    public static DataBoostEditor Create(Boosts boostID, string name, int priceInCoins)
    {
        var data = new DataBoostEditor();
        data.boostID = boostID;
        data.name = name;
        data.priceInCoins = priceInCoins;

        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        // The enum goes out as its member name text, not its number.
        item["boostID"] = boostID.ToString();
        item["name"] = name;
        item["priceInCoins"] = priceInCoins;

        return item;
    }
}
