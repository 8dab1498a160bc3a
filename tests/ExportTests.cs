/*
 * Runs the export command and the editor's SetData in an empty temporary directory made the
 * current directory, because the export writes Assets/Resources/Data/Data.txt relative to it. The
 * constructor resets engine state and switches directory, and Dispose switches back and deletes
 * the directory; xUnit makes a new instance per test, so each test starts clean. The current
 * directory is process-wide, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ExportTests : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so this captures the directory before
    /// the switch, and Dispose can restore it.
    /// </summary>
    readonly string _home = Directory.GetCurrentDirectory();
    readonly string _project = Directory.CreateTempSubdirectory().FullName;

    public ExportTests()
    {
        UnityEngine.Engine.Reset(typeof(ManagerEditor).Assembly);
        Directory.SetCurrentDirectory(_project);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_home);
        Directory.Delete(_project, true);
    }

    static JsonNode Find(JsonNode array, string key, string value)
    {
        // First throws when no item has that value, which fails the test; the cast reads the node
        // as a string.
        return array.AsArray().First(item => (string)item[key] == value);
    }

    [Fact]
    public void ExportWritesTheTablesThatSetDataFills()
    {
        var output = new StringWriter();
        Assert.Equal(0, Program.Run(new[] { "export" }, TextReader.Null, output));
        // The summary line counts the tables, and the JSON below must agree, as with 36 levels.
        Assert.Contains("36 levels, 29 chars, 22 wands, 14 spells, 10 locations, 9 chests", output.ToString());

        JsonNode data = JsonNode.Parse(File.ReadAllText("Assets/Resources/Data/Data.txt"));
        JsonArray levels = data["Levels"].AsArray();
        Assert.Equal(36, levels.Count);
        Assert.Equal(351, (int)levels[35]["time"]);
        // levels[7] is the eighth level; LevelTests relies on its chests at 0.75 and 0.9.
        Assert.Equal("[{\"chestID\":\"SILVER\",\"percent\":0.75},{\"chestID\":\"GOLD\",\"percent\":0.9}]", levels[7]["chests"].ToJsonString());
        Assert.Equal("[\"Spawn1\",\"Spawn2\",\"Spawn3\"]", Find(data["Chars"], "charID", "grindelwald")["EnemySpawns"].ToJsonString());
        Assert.Empty(Find(data["Chars"], "charID", "dumbledore")["EnemySpawns"].AsArray());
        Assert.Empty(Find(data["Chars"], "charID", "dementor2")["EnemySpawns"].AsArray());
        Assert.Equal("REGULAR", (string)Find(data["Chests"], "chestID", "GOLD")["chestType"]);
        Assert.Equal("SPECIAL", (string)Find(data["Chests"], "chestID", "characters1")["chestType"]);
        // Last is the final entry in the GOLD chest's reward list.
        Assert.Equal("{\"rewardType\":\"RandWand\",\"rewardValuesID\":\"NONE\",\"min\":-4,\"max\":1,\"possibility\":7}",
            Find(data["Chests"], "chestID", "GOLD")["rewards"].AsArray().Last().ToJsonString());
        Assert.Equal(100, (int)data["GameParams"]["ReviveCoins"]);
        Assert.Equal("{\"shopCoinsID\":\"COINS2\",\"coins\":5000,\"crystals\":450}", data["ShopCoins"][1].ToJsonString());
        Assert.Equal("{\"chestID\":\"PURPLE\",\"possibility\":10}", data["ChestsForAds"][1].ToJsonString());
        Assert.Equal("[\"dumbledore\"]", data["Main"]["OpenedChars"].ToJsonString());
    }

    [Fact]
    public void TheGameLoadsTheDataFileThatExportWrites()
    {
        Program.Run(new[] { "export" }, TextReader.Null, TextWriter.Null);

        // The committed file is the copy beside the test binaries; an export from scratch must
        // match its text exactly.
        string committed = Path.Combine(AppContext.BaseDirectory, "Assets/Resources/Data/Data.txt");
        Assert.Equal(File.ReadAllText(committed), File.ReadAllText("Assets/Resources/Data/Data.txt"));
    }

    [Fact]
    public void InitContentBeforeSetDataWritesNothing()
    {
        Directory.CreateDirectory("Assets/Resources/Data");
        ManagerEditor editor = new UnityEngine.GameObject("ManagerEditor").AddComponent<ManagerEditor>();

        // Without SetData, InitContent throws NullReferenceException and leaves no data file
        // behind.
        Assert.Throws<NullReferenceException>(() => editor.InitContent());
        Assert.False(File.Exists("Assets/Resources/Data/Data.txt"));
    }

    [Fact]
    public void SetDataTwiceLeavesNoDuplicates()
    {
        ManagerEditor editor = new UnityEngine.GameObject("ManagerEditor").AddComponent<ManagerEditor>();
        editor.SetData();
        editor.SetData();

        // The counts after two calls equal one export's, so SetData replaces its lists rather than
        // appending to them.
        Assert.Equal(36, editor.arrayLevels.Count);
        Assert.Equal(29, editor.arrayChars.Count);
        Assert.Equal(36, editor.dataGameStats.arrayCharStatsMultiplier.Count);
    }
}
