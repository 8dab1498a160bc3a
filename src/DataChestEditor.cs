/*
 * Describes a chest entry: the product fields plus a chest ID, a chest type and a list of reward
 * rows. Create starts the list empty and AddDataReward appends DataRewardEditor rows in call
 * order. GetJSON serializes each row through its own GetJSON into a "rewards" array.
 */
using UnityEditor;
using UnityEngine;
using System;
using System.Collections.Generic;
using SimpleJSON;

[Serializable]
public class DataChestEditor : DataProductEditor
{
    public Chests chestID;
    public ChestType chestType;
    public List<DataRewardEditor> arrayRewards;

    /// <summary>
    /// chestType falls back to REGULAR when the caller leaves it out.
    /// </summary>
    public static DataChestEditor Create(string name, int level, int priceInCoins, int priceInCristals, Chests chestID, ChestType chestType = ChestType.REGULAR)
    {
        var data = new DataChestEditor();
        data.name = name;
        data.level = level;
        data.priceInCoins = priceInCoins;
        data.priceInCristals = priceInCristals;
        data.chestID = chestID;
        data.chestType = chestType;
        data.arrayRewards = new List<DataRewardEditor>();

        return data;
    }

    public void AddDataReward(RewardTypes rewardType, RewardValues rewardValuesID, int min, int max, int possibility)
    {
        arrayRewards.Add(DataRewardEditor.Create(rewardType, rewardValuesID, min, max, possibility));
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["chestID"] = chestID.ToString();
        item["chestType"] = chestType.ToString();
        item["name"] = name;
        item["level"] = level;
        item["priceInCoins"] = priceInCoins;
        item["priceInCristals"] = priceInCristals;

        JSONArray arrayRewards = new JSONArray();
        for (int i = 0; i < this.arrayRewards.Count; i++)
        {
            arrayRewards.Add(this.arrayRewards[i].GetJSON());
        }
        item["rewards"] = arrayRewards;

        return item;
    }

    /// <summary>
    /// Truncates toward zero with no clamping. For example, 0.5 gives 127.5 and then 127, and 1.2
    /// gives 306.
    /// </summary>
    public int ConvertColor(float color)
    {
        return (int)(color * 255);
    }
}
