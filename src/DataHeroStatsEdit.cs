/*
 * Holds a hero's health and mana and the gold and crystal costs for one stats type; Create fills
 * it and GetJSON writes a flat SimpleJSON object.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataHeroStatsEdit
{
    public CharStatsType charStatsType;
    public float health;
    public float mana;
    public int costGold;
    public int costCrystals;

    public static DataHeroStatsEdit Create(CharStatsType charStatsType, float health, float mana, int costGold, int costCrystals)
    {
        var data = new DataHeroStatsEdit();
        data.charStatsType = charStatsType;
        data.health = health;
        data.mana = mana;
        data.costGold = costGold;
        data.costCrystals = costCrystals;
        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        // Only the stats type is written as text, using its enum member name; health and mana stay
        // floats and the two costs stay integers.
        item["charStatsType"] = charStatsType.ToString();
        item["health"] = health;
        item["mana"] = mana;
        item["costGold"] = costGold;
        item["costCrystals"] = costCrystals;

        return item;
    }
}
