/*
 * Holds the numeric combat stats for one enemy stats type and writes them into a flat SimpleJSON
 * object whose keys match the field names. Create fills every field from its parameters, and
 * GetJSON emits charStatsType as its enum name beside the float values.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataEnemyStatsEdit
{
    public CharStatsType charStatsType;
    public float damageMin;
    public float damageMax;
    public float missChance;
    public float healthMin;
    public float healthMax;
    public float healthRegen;
    public float intervalMin;
    public float intervalMax;
    public float moveSpeed;

    public static DataEnemyStatsEdit Create(CharStatsType charStatsType, float damageMin, float damageMax, float missChance, float healthMin, float healthMax, float healthRegen, float intervalMin, float intervalMax, float moveSpeed)
    {
        var data = new DataEnemyStatsEdit();
        // No check ties min to max here, so damageMin above damageMax, or healthMin above
        // healthMax, is stored as given.
        data.charStatsType = charStatsType;
        data.damageMin = damageMin;
        data.damageMax = damageMax;
        data.missChance = missChance;
        data.healthMin = healthMin;
        data.healthMax = healthMax;
        data.healthRegen = healthRegen;
        data.intervalMin = intervalMin;
        data.intervalMax = intervalMax;
        data.moveSpeed = moveSpeed;
        return data;
    }

    public JSONNode GetJSON()
    {
        // Starts from an empty JSON object parsed from "{}" and then adds one key per field.
        var item = JSON.Parse("{}");

        item["charStatsType"] = charStatsType.ToString();
        item["damageMin"] = damageMin;
        item["damageMax"] = damageMax;
        item["missChance"] = missChance;
        item["healthMin"] = healthMin;
        item["healthMax"] = healthMax;
        item["healthRegen"] = healthRegen;
        item["intervalMin"] = intervalMin;
        item["intervalMax"] = intervalMax;
        item["moveSpeed"] = moveSpeed;

        return item;
    }
}
