/*
 * Checks that the player level passed to a generated map script picks the GT_PlayerTier quest
 * variable. The first test runs the whole script and inspects the tier's trigger; the second runs
 * only the pre-init step.
 */
using System.Linq;
using System.Reflection;
using Xunit;

public class PlayerScalingTests
{
    [Fact]
    public void PlayerLevelPicksTheNuggetTier()
    {
        // Level 33 is expected to give tier 2.
        MapTests.Script("Medium", 2, 33).Main();
        MapRecord map = RandomMap.Record;

        Assert.Equal(2, map.QuestVars["GT_PlayerTier"]);
        Trigger tier2 = map.Triggers.Single(t => t.Conditions.Contains("QuestVarCheck(GT_PlayerTier, ==, 2)"));
        Assert.Equal("GT_TRACKING_1003", tier2.Name);
        Assert.True(tier2.Active);
        Assert.All(Nugget.RelicNuggetTypes, type => Assert.Contains("SetUnitTypeStat(" + type + ", HitPoints, 225)", tier2.Effects));
    }

    /// <summary>
    /// 24 and 25 sit on either side of the tier 0/1 boundary, and 40 and 55 both give tier 4.
    /// </summary>
    [Theory]
    [InlineData(12, 0)]
    [InlineData(24, 0)]
    [InlineData(25, 1)]
    [InlineData(40, 4)]
    [InlineData(55, 4)]
    public void TierHoldsLevelWithinItsRange(int level, int tier)
    {
        RMScript script = MapTests.Script("Medium", 2, level);
        // Calls the private pre-init step by reflection, so Main is never run.
        typeof(RMScript).GetMethod("UtilsGT_PreInit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, null);
        Assert.Equal(tier, RandomMap.Record.QuestVars["GT_PlayerTier"]);
    }
}
