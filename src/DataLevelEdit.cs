/*
 * Describes one level: its number, its time, start and end enemy intervals, an enemy multiplier
 * and a list of chest entries. Create leaves the chest list empty and AddChest appends
 * DataChestOnLineEdit rows in call order. GetJSON writes the scalars, then nests each chest's own
 * JSON under "chests".
 */
using UnityEditor;
using UnityEngine;
using System;
using System.Collections.Generic;
using SimpleJSON;

[Serializable]
public class DataLevelEdit
{
    public int level;
    public int time;
    public float enemyStartInterval;
    /// <summary>
    /// The field and its JSON key are both spelled eneyEndInterval, so readers of the output must
    /// use that exact key.
    /// </summary>
    public float eneyEndInterval;
    public float enemyMultiplier;
    public List<DataChestOnLineEdit> arrayDataChest;

    public static DataLevelEdit Create(int level, int time, float enemyStartInterval, float eneyEndInterval, float enemyMultiplier)
    {
        var data = new DataLevelEdit();
        data.level = level;
        data.time = time;
        data.enemyStartInterval = enemyStartInterval;
        data.eneyEndInterval = eneyEndInterval;
        data.enemyMultiplier = enemyMultiplier;
        data.arrayDataChest = new List<DataChestOnLineEdit>();
        return data;
    }

    public void AddChest(Chests chestID, float percent)
    {
        arrayDataChest.Add(DataChestOnLineEdit.Create(chestID, percent));
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["level"] = level;
        item["time"] = time;
        item["enemyStartInterval"] = enemyStartInterval;
        item["eneyEndInterval"] = eneyEndInterval;
        item["enemyMultiplier"] = enemyMultiplier;

        JSONArray arrayDataChest = new JSONArray();
        for (int i = 0; i < this.arrayDataChest.Count; i++)
        {
            arrayDataChest.Add(this.arrayDataChest[i].GetJSON());
        }
        item["chests"] = arrayDataChest;

        return item;
    }
}
