/*
 * Holds the numbers for one wand stats type: mana regeneration, shield cost, gold and crystal
 * costs and an integer manaCostType. Create fills every field, and GetJSON writes them to a flat
 * SimpleJSON object keyed by field name.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataWandStatsEdit
{
    public WandStatsType wandStatsType;
    public float manaRegen;
    public float shieldCost;
    public int costGold;
    public int costCrystals;
    public int manaCostType;

    public static DataWandStatsEdit Create(WandStatsType wandStatsType, float manaRegen, float shieldCost, int costGold, int costCrystals, int manaCostType)
    {
        var data = new DataWandStatsEdit();
        data.wandStatsType = wandStatsType;
        data.manaRegen = manaRegen;
        data.shieldCost = shieldCost;
        data.costGold = costGold;
        data.costCrystals = costCrystals;
        data.manaCostType = manaCostType;
        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        // The stats type is the one value written as text, using its enum member name; the rest
        // keep their numeric types.
        item["wandStatsType"] = wandStatsType.ToString();
        item["manaRegen"] = manaRegen;
        item["shieldCost"] = shieldCost;
        item["costGold"] = costGold;
        item["costCrystals"] = costCrystals;
        item["manaCostType"] = manaCostType;

        return item;
    }
}
