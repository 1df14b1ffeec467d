//==================================================
// Stand-in for the game's map generator, which is not part of this project:
// the base class of a map script, with the engine calls that the script makes.
// Everything asked goes to RandomMap.Record.
//==================================================
using System;
using System.Collections.Generic;

abstract class RMScriptBase
{
    // The game's settings, given by the host.
    public string questMapSize;
    public int cNumberPlayers;          // all players, gaia (player 0) included
    public int cNumberNonGaiaPlayers;
    public int playerLevel;             // the host gives every player this level

    private const float TileMeters = 2.0f;

    private MapRecord Map { get { return RandomMap.Record; } }

    protected RMScriptBase()
    {
        RandomMap.Record = new MapRecord();
    }

    public void Seed(int seed)
    {
        Map.Random = new Random(seed);
    }

    public abstract void Main();

    public void Info(string text) { Map.Print(text); }

    // Map and sizes
    public void SetMapSize(int x, int z)
    {
        Map.SizeX = x;
        Map.SizeZ = z;
        Map.Set("MapSize", x, z);
    }
    public void InitializeAsWater(string waterType, float height, float depth) { Map.Set("Water", waterType, height, depth); }
    public void SetWorldCircleConstraint(bool obey) { Map.Set("WorldCircleConstraint", obey); }
    public void SetMapType(string mapType) { Map.Set("MapType", mapType); }
    public void SetLightingSet(string lighting) { Map.Set("Lighting", lighting); }
    public float AreaTilesToFraction(int tiles) { return tiles * TileMeters * TileMeters / (Map.SizeX * Map.SizeZ); }
    public float XFractionToMeters(float fraction) { return fraction * Map.SizeX; }
    public float ZFractionToMeters(float fraction) { return fraction * Map.SizeZ; }

    // Random numbers, both ends included for integers
    public int RandInt(int min, int max) { return Map.Random.Next(min, max + 1); }
    public float RandFloat(float min, float max) { return Map.RandFloat(min, max); }

    // Players, quest targets
    public int GetPlayerLevel(int playerID) { return playerLevel; }
    public void SetPlacementTeam(int team) { Map.Set("PlacementTeam", team); }
    public void SetPlacementSection(float from, float to) { Map.Set("PlacementSection", from, to); }
    public void PlacePlayersCircular(float radiusX, float radiusZ, float variance) { Map.Set("PlayersCircular", radiusX, radiusZ, variance); }
    public void CreatePlayerAreas(Class playerClass, int size, bool quest) { Map.Set("PlayerAreas", playerClass.Name, size, quest); }
    public void AddQuestTargetConstraint(string areaName, Constraint constraint) { Map.Set("QuestTarget " + areaName, constraint.Name); }
    public void PlaceExternalObjects(Class targetClass, float distance) { Map.Set("ExternalObjects", targetClass.Name, distance); }
    public void SetQuestVar(string name, int value)
    {
        Map.QuestVars[name] = value;
        Map.Print("Quest var " + name + " = " + value);
    }

    // Armies and units
    public int CreateArmy(int playerID, string name)
    {
        Army army = new Army { Id = Map.Armies.Count, Player = playerID, Name = name };
        Map.Armies.Add(army);
        Map.Print("Army " + army.Id + " " + name + " for player " + playerID);
        return army.Id;
    }
    public void AddUnitsToArmy(int playerID, int armyID, int objectDefID)
    {
        List<int> units = Map.Units.FindAll(u => u.DefID == objectDefID && u.Player == playerID).ConvertAll(u => u.Id);
        Map.Armies[armyID].Units.AddRange(units);
        Map.Print("Army " + armyID + " takes " + units.Count + " units of object def " + objectDefID);
    }
    public void GetUnitPosition(int unitID, out float x, out float z)
    {
        x = Map.Units[unitID].X;
        z = Map.Units[unitID].Z;
    }
    public string GetTriggerLocationString(float x, float z) { return MapRecord.Text(x) + "," + MapRecord.Text(z); }

    // Triggers: every call after CreateTrigger applies to the trigger it created.
    private Trigger CurrentTrigger { get { return Map.Triggers[Map.Triggers.Count - 1]; } }

    /// <summary>
    /// Triggers are only stored as text and printed here: conditions are never checked and effects
    /// never run, whereas the game evaluates them during play.
    /// </summary>
    public int CreateTrigger(string name, bool active, bool runImmediately, bool loop = false)
    {
        Trigger trigger = new Trigger { Id = Map.Triggers.Count, Name = name, Active = active, RunImmediately = runImmediately, Loop = loop };
        Map.Triggers.Add(trigger);
        Map.Print("Trigger " + trigger.Id + " " + name + (active ? " active" : " inactive") + (loop ? ", loops" : ""));
        return trigger.Id;
    }
    public void SetTriggerActive(bool active)
    {
        CurrentTrigger.Active = active;
        Map.Print("  active: " + active);
    }
    public void SetTriggerPriority(int priority)
    {
        CurrentTrigger.Priority = priority;
        Map.Print("  priority: " + priority);
    }
    private void Condition(string name, params object[] args)
    {
        string condition = name + "(" + MapRecord.Text(args) + ")";
        CurrentTrigger.Conditions.Add(condition);
        Map.Print("  if " + condition);
    }
    private void Effect(string name, params object[] args)
    {
        string effect = name + "(" + MapRecord.Text(args) + ")";
        CurrentTrigger.Effects.Add(effect);
        Map.Print("  do " + effect);
    }
    public void TriggerCondition_Timer(float seconds) { Condition("Timer", seconds); }
    public void TriggerCondition_ArmyDistanceToPoint(int playerID, int armyID, string location, string op, float distance) { Condition("ArmyDistanceToPoint", playerID, armyID, location, op, distance); }
    public void TriggerCondition_PlayerUnitCount(int playerID, string unitType, string op, int count) { Condition("PlayerUnitCount", playerID, unitType, op, count); }
    public void TriggerCondition_QuestVarCheck(string name, string op, int value) { Condition("QuestVarCheck", name, op, value); }
    public void TriggerCondition_PlayerPopulation(int playerID, string op, int population) { Condition("PlayerPopulation", playerID, op, population); }
    public void TriggerEffect_ArmyMove(int playerID, int armyID, string location, string aggressive, int fireTrigger = -1) { Effect("ArmyMove", playerID, armyID, location, aggressive, fireTrigger); }
    public void TriggerEffect_ArmyDeploy(int playerID, int armyID, string unitType, string location, int count, string aggressive) { Effect("ArmyDeploy", playerID, armyID, unitType, location, count, aggressive); }
    public void TriggerEffect_FireEvent(int triggerID) { Effect("FireEvent", triggerID); }
    public void TriggerEffect_SetUnitTypeStat(string unitType, string stat, float value) { Effect("SetUnitTypeStat", unitType, stat, value); }
}
