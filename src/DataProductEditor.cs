/*
 * Shared name, level and two prices; each subclass writes them in its own GetJSON.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataProductEditor
{
    public string name;
    public int level;
    public int priceInCoins;
    public int priceInCristals;

}
