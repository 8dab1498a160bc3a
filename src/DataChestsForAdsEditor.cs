using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

/// <summary>
/// One chest of the ad-reward draw with its weight; the editor twin of DataChestsForAds.
/// </summary>
[Serializable]
public class DataChestsForAdsEditor
{
    public Chests chestID;
    public int possibility;

    public static DataChestsForAdsEditor Create(Chests chestID, int possibility)
    {
        var data = new DataChestsForAdsEditor();
        data.chestID = chestID;
        data.possibility = possibility;
        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["chestID"] = chestID.ToString();
        item["possibility"] = possibility;

        return item;
    }
}
