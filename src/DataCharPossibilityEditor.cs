/*
 * Pairs an enemy character with an integer possibility value and writes both into a small
 * SimpleJSON object, with the enemy as its enum name.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataCharPossibilityEditor
{
    public Chars enemyID;
    public int possibility;

    public static DataCharPossibilityEditor Create(Chars enemyID, int possibility)
    {
        var data = new DataCharPossibilityEditor();
        data.enemyID = enemyID;
        data.possibility = possibility;
        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["enemyID"] = enemyID.ToString();
        item["possibility"] = possibility;

        return item;
    }
}
