/*
 * Describes a wand entry: the shared product fields plus a wand ID and a WandStatsType. Create
 * fills every field, and GetJSON writes both enums as their member names with the name, level and
 * two prices.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataWandEditor : DataProductEditor
{
    public Wands wandID;
    public WandStatsType wandStatsType;

    public static DataWandEditor Create(string name, int level, int priceInCoins, int priceInCristals, Wands wandID, WandStatsType wandStatsType)
    {
        var data = new DataWandEditor();
        data.name = name;
        data.level = level;
        data.priceInCoins = priceInCoins;
        data.priceInCristals = priceInCristals;
        data.wandID = wandID;
        data.wandStatsType = wandStatsType;

        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["wandID"] = wandID.ToString();
        item["name"] = name;
        item["level"] = level;
        item["priceInCoins"] = priceInCoins;
        item["priceInCristals"] = priceInCristals;
        // Only the stats type's name goes out here; DataWandStatsEdit carries the same enum type
        // with the numbers.
        item["wandStatsType"] = wandStatsType.ToString();

        return item;
    }
}
