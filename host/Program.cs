// The stand-in host: does the part of the Unity editor and player that the game's scripts rely on.
//   export                        what the editor does for ManagerEditor: writes the data file
//   play [CHAR WAND SPELL]        builds the battle scene and plays the events read from input
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        return Run(args, Console.In, Console.Out);
    }

    public static int Run(string[] args, TextReader input, TextWriter output)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string command = args.Length == 0 ? string.Empty : args[0];
        if (command == "export")
        {
            Export(output);
            return 0;
        }
        if (command == "play")
        {
            Play play = args.Length < 4 ? new Play() : new Play(Enum.Parse<Chars>(args[1]), Enum.Parse<Wands>(args[2]), Enum.Parse<Spells>(args[3]));
            for (string line = input.ReadLine(); line != null; line = input.ReadLine())
            {
                string status = play.Handle(line);
                if (status != null)
                {
                    output.WriteLine($"{line.Trim()} -> {status}");
                }
            }
            return 0;
        }
        output.WriteLine("usage: export | play [CHAR WAND SPELL] < events");
        return 2;
    }

    /// <summary>
    /// Adds a ManagerEditor to a GameObject, so its Awake runs, then sets the tables and writes
    /// them, into the project folder that is the current directory.
    /// </summary>
    static void Export(TextWriter output)
    {
        const string path = "Assets/Resources/Data/Data.txt";
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        ManagerEditor editor = new GameObject("ManagerEditor").AddComponent<ManagerEditor>();
        editor.SetData();
        editor.InitContent();
        output.WriteLine($"wrote {Path.GetFullPath(path)}: {editor.arrayLevels.Count} levels, {editor.arrayChars.Count} chars, "
            + $"{editor.arrayWands.Count} wands, {editor.arraySpells.Count} spells, {editor.arrayLocations.Count} locations, {editor.arrayChests.Count} chests");
    }
}
