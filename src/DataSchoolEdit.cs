/*
 * Links a school to a character and a text string and writes them into a SimpleJSON object.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataSchoolEdit
{
    public Schools schoolID;
    public Chars charID;
    public string text;

    public static DataSchoolEdit Create(Schools schoolID, Chars charID, string text)
    {
        var data = new DataSchoolEdit();
        data.schoolID = schoolID;
        data.charID = charID;
        data.text = text;

        return data;
    }

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["schoolID"] = schoolID.ToString();
        // The field charID is written under the key defaultCharID, so the JSON name differs from
        // the field name.
        item["defaultCharID"] = charID.ToString();
        item["text"] = text;

        return item;
    }
}
