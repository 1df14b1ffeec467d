/*
 * Tests RMScript's private camp helpers by calling them through reflection on a fresh two-player
 * script with a 400 by 400 m map, then reading back the armies, units and triggers a camp leaves
 * in the shared record. A camp built at a location and a camp built in an area must each give a
 * deploy army and then a spawn army holding the factory, a grouping on the factory, and the loop,
 * move and spawn triggers in that order. The branch test also covers the -1 returns, a delayed
 * start and a camp with no factory unit.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

public class CampTests
{
    private static RMScript Script()
    {
        RMScript script = MapTests.Script("Medium", 2);
        script.SetMapSize(400, 400);
        return script;
    }

    /// <summary>
    /// Binds the arguments by position to the private instance method of that name and unboxes its
    /// result as an int, which is the spawn trigger's id or -1. A wrong name leaves GetMethod null
    /// and fails the call, and an exception inside the helper arrives wrapped in a
    /// TargetInvocationException.
    /// </summary>
    private static int Call(RMScript script, string helper, params object[] args)
    {
        return (int)typeof(RMScript).GetMethod(helper, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, args);
    }

    // A camp of player 1 that deploys soldiers every 10 s and sends them to (300, 300), with a grouping.
    private static int CampAtLoc(RMScript script, string factory, float startDelay, float locX, float locZ)
    {
        return Call(script, "Core_MakeCampAtLoc", 1, factory, "Soldier", startDelay, 10.0f, "300,300", true, new Class("spawners"),
            locX, locZ, "Grouping_Camp", 0.0f, 0.0f, true, "", 0, null, 0.0f, 10.0f, 19.0f, -1);
    }

    private static int CampInArea(RMScript script, string factory, Area area)
    {
        return Call(script, "Core_MakeCampInArea", 1, factory, "Soldier", 0.0f, 10.0f, "300,300", true, new Class("spawners"),
            area, 5.0f, 20.0f, "Grouping_Camp", 0.0f, 0.0f, false, "", 0, -1);
    }

    // Checks the camp's armies, factory, grouping and triggers; returns the factory.
    private static PlacedUnit AssertCamp(string campName, int spawnTrigger)
    {
        MapRecord map = RandomMap.Record;
        Assert.Equal(new[] { campName + "ARMY_DEPLOY", campName + "ARMY_SPAWN" }, map.Armies.Select(a => a.Name));
        PlacedUnit factory = map.Units.Single(u => u.Type == "Factory_Barracks");
        // The spawn army is the second one created, index 1, and holds only the factory.
        Assert.Equal(new[] { factory.Id }, map.Armies[1].Units);

        PlacedUnit grouping = map.Units.Single(u => u.Type == "Grouping_Camp");
        // A fresh script is expected to give the first grouping the index 1001, the same number as
        // the first camp.
        Assert.Equal(campName + "GROUPING_1001", grouping.Def);
        Assert.Equal(factory.X, grouping.X, 2);
        Assert.Equal(factory.Z, grouping.Z, 2);

        Assert.Equal(new[] { campName + "TRIGGER_LOOP", campName + "TRIGGER_MOVE", campName + "TRIGGER_SPAWN" }, map.Triggers.Select(t => t.Name));
        Assert.Equal(map.Triggers[2].Id, spawnTrigger);
        // The spawn trigger must fire trigger 1, which is the move trigger, created second.
        Assert.Contains("FireEvent(1)", map.Triggers[2].Effects);
        return factory;
    }

    [Fact]
    public void CampAtLocPlacesItsFactoryNearThePoint()
    {
        int spawn = CampAtLoc(Script(), "Factory_Barracks", 0.0f, 0.5f, 0.5f);

        PlacedUnit factory = AssertCamp("UtilsCA_CAMPL_1001_", spawn);
        // 0.5 of 400 m is 200 m, and the 10.01 m bound leaves room for float rounding at 10 m.
        Assert.InRange(Math.Sqrt(Math.Pow(factory.X - 200, 2) + Math.Pow(factory.Z - 200, 2)), 0.0, 10.01);
        Assert.Contains("ArmyMove(1, 0, 300,300, true, 0)", RandomMap.Record.Triggers[1].Effects);
    }

    [Fact]
    public void CampInAreaPlacesItsFactoryAtTheArea()
    {
        RMScript script = Script();
        Area area = new Area("camp area");
        area.SetLocation(0.25f, 0.75f);
        area.Build();

        PlacedUnit factory = AssertCamp("UtilsCA_CAMPA_1001_", CampInArea(script, "Factory_Barracks", area));
        // PlaceInArea here puts the group at the area's centre with no offset, so 0.25 and 0.75 of
        // 400 m give exact metres.
        Assert.Equal(100.0f, factory.X);
        Assert.Equal(300.0f, factory.Z);
    }

    [Fact]
    public void CampBranches()
    {
        RMScript script = Script();
        MapRecord map = RandomMap.Record;

        // A null area or an empty factory unit creates nothing.
        Assert.Equal(-1, CampInArea(script, "Factory_Barracks", null));
        Assert.Equal(-1, CampInArea(script, "", new Area("camp area")));
        Assert.Empty(map.Armies);
        Assert.Empty(map.Triggers);

        // A start delay leaves the spawn trigger to a start trigger.
        int spawn = CampAtLoc(script, "Factory_Barracks", 30.0f, 0.5f, 0.5f);
        // With a 30 s delay the spawn trigger starts inactive. The start trigger, created last,
        // fires it once its Timer condition, printed as 30, is met.
        Assert.False(map.Triggers[spawn].Active);
        Trigger start = map.Triggers.Last();
        Assert.Equal("UtilsCA_CAMPL_1001_TRIGGER_START", start.Name);
        Assert.True(start.Active);
        Assert.Equal(new[] { "Timer(30)" }, start.Conditions);
        Assert.Equal(new[] { "FireEvent(" + spawn + ")" }, start.Effects);

        // With no factory, the camp deploys at the given fractions in metres; the camp index counts up.
        spawn = CampAtLoc(script, "", 0.0f, 0.25f, 0.5f);
        Assert.Equal("UtilsCA_CAMPL_1002_TRIGGER_SPAWN", map.Triggers[spawn].Name);
        // 0.25 and 0.5 of 400 m give the deploy point 100,200.
        Assert.Contains("ArmyDeploy(1, " + map.Armies.Last().Id + ", Soldier, 100,200, 1, true)", map.Triggers[spawn].Effects);
    }
}
