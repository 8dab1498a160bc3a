/*
 * Holds one chest ID with a float percent for a level's chest list; DataLevelEdit.AddChest builds
 * these, and GetJSON writes the chest as its enum name.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataChestOnLineEdit
{
    public Chests chestID;
    public float percent;

    public static DataChestOnLineEdit Create(Chests chestID, float percent)
    {
        var data = new DataChestOnLineEdit();
        data.chestID = chestID;
        data.percent = percent;
        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["chestID"] = chestID.ToString();
        item["percent"] = percent;

        return item;
    }
}
