/*
 * Holds the numbers for one spell stats type: mana cost, a damage range, gold and crystal costs
 * and an integer manaCostType. Create fills every field, and GetJSON writes a flat SimpleJSON
 * object keyed by field name, with the stats type as its enum name.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataSpellStatsEdit
{
    public SpellStatsType spellStatsType;
    public float manaCost;
    public float damageMin;
    public float damageMax;
    public int costGold;
    public int costCrystals;
    /// <summary>
    /// Unlike the stats type, this is a bare int rather than an enum, so it is written as that int
    /// and not as a name.
    /// </summary>
    public int manaCostType;

    public static DataSpellStatsEdit Create(SpellStatsType spellStatsType, float manaCost, float damageMin, float damageMax, int costGold, int costCrystals, int manaCostType)
    {
        var data = new DataSpellStatsEdit();
        data.spellStatsType = spellStatsType;
        data.manaCost = manaCost;
        data.damageMin = damageMin;
        data.damageMax = damageMax;
        data.costGold = costGold;
        data.costCrystals = costCrystals;
        data.manaCostType = manaCostType;
        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["spellStatsType"] = spellStatsType.ToString();
        item["manaCost"] = manaCost;
        item["damageMin"] = damageMin;
        item["damageMax"] = damageMax;
        item["costGold"] = costGold;
        item["costCrystals"] = costCrystals;
        item["manaCostType"] = manaCostType;

        return item;
    }
}
