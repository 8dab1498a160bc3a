/*
 * Create fills a reward row and GetJSON turns it into a new JSON object. The two enum fields are
 * stored by name and min, max and possibility as numbers.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

/// <summary>
/// One weighted reward row of a chest; min and max are written as given, even when negative.
/// </summary>
[Serializable]
public class DataRewardEditor
{
    public RewardTypes rewardType;
    public RewardValues rewardValuesID;
    public int min;
    public int max;
    public int possibility;

    public static DataRewardEditor Create(RewardTypes rewardType, RewardValues rewardValuesID, int min, int max, int possibility)
    {
        var data = new DataRewardEditor();
        data.rewardType = rewardType;
        data.rewardValuesID = rewardValuesID;
        data.min = min;
        data.max = max;
        data.possibility = possibility;
        return data;
    }

    /// <summary>
    /// Each call builds a fresh object from the current fields, so a change made after the call
    /// needs another call to reach the output.
    /// </summary>
    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["rewardType"] = rewardType.ToString();
        item["rewardValuesID"] = rewardValuesID.ToString();
        item["min"] = min;
        item["max"] = max;
        item["possibility"] = possibility;

        return item;
    }
}
