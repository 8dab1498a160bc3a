/*
 * Collects global tuning values: three lists of multipliers and single floats for speeds, regen,
 * caps and split amounts. There is no Create method, so the lists arrive through direct
 * assignment. All three lists must be non-null before GetJSON, which reads each Count. GetJSON
 * copies each list element by element, in order, into its own JSON array under a plural key, and
 * then writes the scalar floats.
 */
using UnityEditor;
using UnityEngine;
using System;
using System.Collections.Generic;
using SimpleJSON;

[Serializable]
public class DataGameStatsEdit
{
    public List<float> arrayCharStatsMultiplier;
    public List<float> arrayCharCostsMultiplier;
    public List<float> arrayCharUpgradeCostsMultiplier;
    public float flyingSpeed;
    public float wandMoveSpeed;
    public float wandShootingSlowRate;
    public float wandAmplitude;
    public float charShootInterval;
    public float boostManaRegen;
    public float boostHealthRegen;
    public float MaxPlayerHealth;
    public float MaxPlayerMana;
    public float MaxManaRegen;
    public float MaxSpellDamage;
    public float SplitAmount;
    public float EnemySplitAmount;

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        // Each local JSONArray shadows the list field of the same name, so the list is reached
        // through this.
        JSONArray arrayCharStatsMultiplier = new JSONArray();
        for (int i = 0; i < this.arrayCharStatsMultiplier.Count; i++)
        {
            arrayCharStatsMultiplier.Add(this.arrayCharStatsMultiplier[i]);
        }
        // An empty list still produces the key, holding an empty JSON array.
        item["CharStatsMultipliers"] = arrayCharStatsMultiplier;

        JSONArray arrayCharCostsMultiplier = new JSONArray();
        for (int i = 0; i < this.arrayCharCostsMultiplier.Count; i++)
        {
            arrayCharCostsMultiplier.Add(this.arrayCharCostsMultiplier[i]);
        }
        item["CharCostsMultipliers"] = arrayCharCostsMultiplier;

        JSONArray arrayCharUpgradeCostsMultiplier = new JSONArray();
        for (int i = 0; i < this.arrayCharUpgradeCostsMultiplier.Count; i++)
        {
            arrayCharUpgradeCostsMultiplier.Add(this.arrayCharUpgradeCostsMultiplier[i]);
        }
        item["CharUpgradeCostsMultipliers"] = arrayCharUpgradeCostsMultiplier;

        // The scalar keys keep the fields' mixed casing exactly, for example flyingSpeed next to
        // MaxPlayerHealth.
        item["flyingSpeed"] = flyingSpeed;
        item["wandMoveSpeed"] = wandMoveSpeed;
        item["wandShootingSlowRate"] = wandShootingSlowRate;
        item["wandAmplitude"] = wandAmplitude;
        item["charShootInterval"] = charShootInterval;
        item["boostManaRegen"] = boostManaRegen;
        item["boostHealthRegen"] = boostHealthRegen;
        item["MaxPlayerHealth"] = MaxPlayerHealth;
        item["MaxPlayerMana"] = MaxPlayerMana;
        item["MaxManaRegen"] = MaxManaRegen;
        item["MaxSpellDamage"] = MaxSpellDamage;
        item["SplitAmount"] = SplitAmount;
        item["EnemySplitAmount"] = EnemySplitAmount;

        return item;
    }
}
