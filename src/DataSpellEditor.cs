/*
 * Describes a spell entry: the shared product fields plus a spell ID and a SpellStatsType, with
 * both enums written as member names.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataSpellEditor : DataProductEditor
{
    public Spells spellID;
    public SpellStatsType spellStatsType;

    public static DataSpellEditor Create(string name, int level, int priceInCoins, int priceInCristals, Spells spellID, SpellStatsType spellStatsType)
    {
        var data = new DataSpellEditor();
        data.name = name;
        data.level = level;
        data.priceInCoins = priceInCoins;
        data.priceInCristals = priceInCristals;
        data.spellID = spellID;
        data.spellStatsType = spellStatsType;

        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["spellID"] = spellID.ToString();
        item["name"] = name;
        item["level"] = level;
        item["priceInCoins"] = priceInCoins;
        item["priceInCristals"] = priceInCristals;
        // Only the stats type's enum name goes out here; the numbers sit in DataSpellStatsEdit,
        // which carries the same enum type.
        item["spellStatsType"] = spellStatsType.ToString();

        return item;
    }
}
