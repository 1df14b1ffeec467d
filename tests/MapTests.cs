/*
 * Runs the whole script against the record with seed 1, so random picks repeat, and checks the map
 * size, the mine and fish counts, the terrain and animals chosen and the number of relic nuggets
 * placed.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The stand-in keeps one record for the script created last.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MapTests
{
    // Starts a script as the host does.
    internal static RMScript Script(string size, int players, int level = 20)
    {
        // Sets the game settings the script reads before Main, as the host does, with seed 1 fixed
        // so each run picks the same terrain.
        RMScript script = new RMScript();
        script.questMapSize = size;
        script.cNumberNonGaiaPlayers = players;
        script.cNumberPlayers = players + 1;
        script.playerLevel = level;
        script.Seed(1);
        return script;
    }

    private static int Placed(string unitType)
    {
        return RandomMap.Record.Units.Count(u => u.Type == unitType);
    }

    [Fact]
    public void MainLaysOutASmallMapForThreePlayers()
    {
        Script("Small", 3).Main();
        MapRecord map = RandomMap.Record;

        Assert.Equal(409, map.SizeX);
        Assert.Equal(15, Placed("MineGold"));
        Assert.Equal(15, Placed("MineStone"));
        Assert.Equal(1.0f, map.Status);

        // Greek Isles, and the Isles region's animals
        Assert.Equal("Water_IslesLagoon, 5, 2", map.Settings["Water"]);
        Assert.Equal(20, map.Areas.Count(a => a.Settings.GetValueOrDefault("ForestType") == "Forest_IslesOlive"));
        Assert.Equal(10, Placed("Fish_Tuna"));
        Assert.Contains(map.Units, u => u.Type == "Deer" && u.Def.StartsWith("HuntingArea_Isles_"));

        int relics = map.Units.Count(u => Nugget.RelicNuggetTypes.Contains(u.Type));
        // The count must be at least four and no more than the five relic nugget types.
        Assert.InRange(relics, 4, Nugget.RelicNuggetTypes.Length);
    }

    [Theory]
    [InlineData("Large", 481)]
    [InlineData("Huge", 438)]
    public void MapSizeFollowsTheSizeName(string size, int meters)
    {
        Script(size, 2).Main();
        Assert.Equal(meters, RandomMap.Record.SizeX);
    }
}
