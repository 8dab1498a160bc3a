/*
 * Holds game-wide integer hit, kill and revive settings with no factory method, so callers set the
 * public fields directly before GetJSON copies them.
 */
using UnityEditor;
using UnityEngine;
using System;
using SimpleJSON;

[Serializable]
public class DataGameParamsEdit
{
    public int minionHit;
    public int minionKillMin;
    public int minionKillMax;
    public int bossHit;
    public int bossKillMin;
    public int bossKillMax;
    public int reviveCoins;

    public JSONNode GetJSON()
    {
        var item = JSON.Parse("{}");

        item["minionHit"] = minionHit;
        item["minionKillMin"] = minionKillMin;
        item["minionKillMax"] = minionKillMax;
        item["bossHit"] = bossHit;
        item["bossKillMin"] = bossKillMin;
        item["bossKillMax"] = bossKillMax;
        // The key is "ReviveCoins" with a capital R, unlike the field and every other key here.
        item["ReviveCoins"] = reviveCoins;

        return item;
    }
}
