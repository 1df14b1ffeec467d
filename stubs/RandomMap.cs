//==================================================
// Stand-in for the game's map generator, which is not part of this project.
// It solves no constraint and paints no terrain: it keeps what a script asks
// of it in one record, that a new script starts afresh, and prints it.
//==================================================
using System;
using System.Collections.Generic;
using System.Globalization;

static class RandomMap
{
    // The record of the script created last.
    public static MapRecord Record;

    public static void SetStatusText(string text, float progress)
    {
        Record.Status = progress;
        Record.Print(("Status " + MapRecord.Text(progress) + " " + text).TrimEnd());
    }
}

class MapRecord
{
    public Random Random;
    public int SizeX;
    public int SizeZ;
    public float Status;
    public int ObjectDefCount;
    public Dictionary<string, string> Settings = new Dictionary<string, string>();
    public List<Area> Areas = new List<Area>();
    public List<PlacedUnit> Units = new List<PlacedUnit>();
    public List<Army> Armies = new List<Army>();
    public List<Trigger> Triggers = new List<Trigger>();
    public Dictionary<string, int> QuestVars = new Dictionary<string, int>();

    public float RandFloat(float min, float max)
    {
        return min + (float)Random.NextDouble() * (max - min);
    }

    public void Set(string name, params object[] values)
    {
        Settings[name] = Text(values);
        Print(name + ": " + Settings[name]);
    }

    public void Print(string line)
    {
        Console.WriteLine(line);
    }

    public static string Text(params object[] values)
    {
        return string.Join(", ", Array.ConvertAll(values, value => value is float number
            ? number.ToString("0.###", CultureInfo.InvariantCulture)
            : Convert.ToString(value, CultureInfo.InvariantCulture)));
    }
}

class PlacedUnit
{
    public int Id;
    public int DefID;
    public string Def;
    public string Type;
    public int Player;
    public float X;
    public float Z;
}

class Army
{
    public int Id;
    public int Player;
    public string Name;
    public List<int> Units = new List<int>();
}

class Trigger
{
    public int Id;
    public string Name;
    public bool Active;
    public bool RunImmediately;
    public bool Loop;
    public int Priority;
    public List<string> Conditions = new List<string>();
    public List<string> Effects = new List<string>();
}
