/*
 * Holds one location task: a level range, a total enemy count, an enemy and a chest. It is built
 * by Create, also through DataLocationEditor.AddTaks, and GetJSON writes it as a flat SimpleJSON
 * object.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataTaskEditor
{
    public int levelMin;
    public int levelMax;
    public int enemyTotalCount;
    public Chars enemyID;
    public Chests chestID;

    public static DataTaskEditor Create(int levelMin, int levelMax, int enemyTotalCount, Chars enemyID, Chests chestID)
    {
        var data = new DataTaskEditor();
        data.levelMin = levelMin;
        data.levelMax = levelMax;
        data.enemyTotalCount = enemyTotalCount;
        data.enemyID = enemyID;
        data.chestID = chestID;

        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        // levelMin and levelMax are written as given, with no check that min is not above max.
        item["levelMin"] = levelMin;
        item["levelMax"] = levelMax;
        item["enemyTotalCount"] = enemyTotalCount;
        item["enemyID"] = enemyID.ToString();
        item["chestID"] = chestID.ToString();

        return item;
    }
}
