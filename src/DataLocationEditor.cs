/*
 * Describes a location entry: the shared product fields, a string location ID, a wand state, and
 * two child lists for enemy possibilities and tasks. Create starts both lists empty.
 * AddCharPossibility and AddTaks append DataCharPossibilityEditor and DataTaskEditor rows, and
 * GetJSON serializes each child through its own GetJSON into the "chars" and "tasks" arrays.
 */
using UnityEditor;
using UnityEngine;
using System;
using System.Collections.Generic;
using SimpleJSON;

[Serializable]
public class DataLocationEditor : DataProductEditor
{
    /// <summary>
    /// Unlike the other products, the ID here is a plain string and is written to JSON as given,
    /// with no enum conversion.
    /// </summary>
    public string locationID;
    public WandState wandState;
    public List<DataCharPossibilityEditor> arrayCharPossibilities;
    public List<DataTaskEditor> arrayTasks;

    public static DataLocationEditor Create(string name, int level, int priceInCoins, int priceInCristals, string locationID, WandState wandState)
    {
        var data = new DataLocationEditor();
        data.name = name;
        data.level = level;
        data.priceInCoins = priceInCoins;
        data.priceInCristals = priceInCristals;
        data.locationID = locationID;
        data.wandState = wandState;
        data.arrayCharPossibilities = new List<DataCharPossibilityEditor>();
        data.arrayTasks = new List<DataTaskEditor>();

        return data;
    }

    /// <summary>
    /// Duplicates are not merged, so adding the same enemy twice yields two entries in the "chars"
    /// array.
    /// </summary>
    public void AddCharPossibility(Chars enemyID, int possibility)
    {
        arrayCharPossibilities.Add(DataCharPossibilityEditor.Create(enemyID, possibility));
    }

    /// <summary>
    /// Builds a DataTaskEditor and appends it, keeping insertion order.
    /// </summary>
    public void AddTaks(int levelMin, int levelMax, int enemyTotalCount, Chars enemyID, Chests chestID)
    {
        arrayTasks.Add(DataTaskEditor.Create(levelMin, levelMax, enemyTotalCount, enemyID, chestID));
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["locationID"] = locationID;
        item["wandState"] = wandState.ToString();
        item["name"] = name;
        item["level"] = level;
        item["priceInCoins"] = priceInCoins;
        item["priceInCristals"] = priceInCristals;

        JSONArray arrayCharPossibilities = new JSONArray();
        for (int i = 0; i < this.arrayCharPossibilities.Count; i++)
        {
            arrayCharPossibilities.Add(this.arrayCharPossibilities[i].GetJSON());
        }
        item["chars"] = arrayCharPossibilities;

        // Task entries go out in the order they were added, after all the possibility entries.
        JSONArray arrayTasks = new JSONArray();
        for (int i = 0; i < this.arrayTasks.Count; i++)
        {
            arrayTasks.Add(this.arrayTasks[i].GetJSON());
        }
        item["tasks"] = arrayTasks;

        return item;
    }
}
