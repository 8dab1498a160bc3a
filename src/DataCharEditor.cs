/*
 * Describes a character entry on top of the shared product fields (name, level, coin and crystal
 * prices) and writes it to SimpleJSON. Create is the only path here that sets the two private
 * fields, charStatsType and arraySpawnTypes. GetJSON writes every enum as its member name, and
 * writes the spawn types as a list of names under the key EnemySpawns.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataCharEditor : DataProductEditor
{
    public Chars charID;
    public Wands defaultWandID;
    public Spells defaultSpellID;
    public Schools schoolID;
    public CharTypes charTypes;
    /// <summary>
    /// Private, unlike the other fields, so outside this class only Create can set it.
    /// </summary>
    CharStatsType charStatsType;
    EnemySpawnType[] arraySpawnTypes;

    public static DataCharEditor Create(string name, int level, int priceInCoins, int priceInCristals, Chars charID, Wands defaultWandID, Spells defaultSpellID, Schools schoolID, CharTypes charTypes, CharStatsType charStatsType, EnemySpawnType[] arraySpawnTypes = null)
    {
        var data = new DataCharEditor();
        data.name = name;
        data.level = level;
        data.priceInCoins = priceInCoins;
        data.priceInCristals = priceInCristals;
        data.charID = charID;
        data.defaultWandID = defaultWandID;
        data.defaultSpellID = defaultSpellID;
        data.schoolID = schoolID;
        data.charTypes = charTypes;
        data.charStatsType = charStatsType;
        // The caller's array is stored by reference; later changes to it show up in GetJSON.
        // A row created without spawn types gets an empty array.
        data.arraySpawnTypes = arraySpawnTypes ?? new EnemySpawnType[0];

        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["charID"] = charID.ToString();
        item["defaultWandID"] = defaultWandID.ToString();
        item["defaultSpellID"] = defaultSpellID.ToString();
        item["charTypes"] = charTypes.ToString();
        item["charStatsType"] = charStatsType.ToString();
        item["schoolID"] = schoolID.ToString();
        item["name"] = name;
        item["level"] = level;
        item["priceInCoins"] = priceInCoins;
        item["priceInCristals"] = priceInCristals;

        // The local JSONArray shadows the field of the same name, so the field is reached through
        // this.
        JSONArray arraySpawnTypes = new JSONArray();
        for (int i = 0; i < this.arraySpawnTypes.Length; i++)
        {
            arraySpawnTypes.Add(this.arraySpawnTypes[i].ToString());
        }
        // The names keep the array's order, and an empty array still gives the key with an empty
        // JSON list.
        item["EnemySpawns"] = arraySpawnTypes;

        return item;
    }
}
