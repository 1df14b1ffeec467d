//==================================================
// Stand-in for the game's map generator, which is not part of this project:
// classes, constraints, areas and object defs. Areas are built at their
// location and objects placed at random points, with no constraint solved.
//==================================================
using System;
using System.Collections.Generic;

class Class
{
    public static readonly Class All = new Class("all");
    public string Name;

    public Class(string name) { Name = name; }
}

class Constraint
{
    public string Name;
    public float BufferDistance;

    public Constraint(string name) { Name = name; }
    public void SetBufferDistance(float distance) { BufferDistance = distance; }
}

/// <summary>
/// The constraint subclasses here keep only the name and drop the class, terrain, unit type, area
/// and distance they are given, so no constraint affects where anything goes in this record,
/// whereas the game's generator places areas and objects to meet them.
/// </summary>
class ClassDistanceConstraint : Constraint
{
    public ClassDistanceConstraint(string name, Class avoid, float distance) : base(name) { }
}

class TerrainDistanceConstraint : Constraint
{
    public TerrainDistanceConstraint(string name, string terrainType, bool within, float distance) : base(name) { }
}

class TypeDistanceConstraint : Constraint
{
    public TypeDistanceConstraint(string name, string unitType, float distance) : base(name) { }
}

class EdgeDistanceConstraint : Constraint
{
    public EdgeDistanceConstraint(string name, Area area, float distance) : base(name) { }
}

enum ElevationType
{
    ElevationNone,
}

class Area
{
    public string Name;
    public float X;     // fractions of the map
    public float Z;
    public bool HasLocation;
    public Dictionary<string, string> Settings = new Dictionary<string, string>();
    public List<Class> Classes = new List<Class>();
    public List<Constraint> Constraints = new List<Constraint>();

    public Area(string name) { Name = name; }

    private void Set(string name, params object[] values) { Settings[name] = MapRecord.Text(values); }

    public void SetLocation(float x, float z)
    {
        X = x;
        Z = z;
        HasLocation = true;
    }
    public void SetSize(float min, float max) { Set("Size", min, max); }
    public void SetBaseHeight(float height) { Set("BaseHeight", height); }
    public void SetMix(string mix) { Set("Mix", mix); }
    public void AddInfluenceSegment(float x1, float z1, float x2, float z2) { Set("InfluenceSegment", x1, z1, x2, z2); }
    public void SetMinBlobs(int count) { Set("MinBlobs", count); }
    public void SetMaxBlobs(int count) { Set("MaxBlobs", count); }
    public void SetMinBlobDistance(float distance) { Set("MinBlobDistance", distance); }
    public void SetMaxBlobDistance(float distance) { Set("MaxBlobDistance", distance); }
    public void SetCoherence(float coherence) { Set("Coherence", coherence); }
    public void SetSmoothDistance(int distance) { Set("SmoothDistance", distance); }
    public void SetObeyWorldCircleConstraint(bool obey) { Set("ObeyWorldCircleConstraint", obey); }
    public void SetQuest(bool quest) { Set("Quest", quest); }
    public void SetWarnFailure(bool warn) { Set("WarnFailure", warn); }
    public void SetElevationType(ElevationType type) { Set("ElevationType", type); }
    public void SetElevationEdgeFalloffDist(float distance) { Set("ElevationEdgeFalloffDist", distance); }
    public void SetElevationRelative(bool relative) { Set("ElevationRelative", relative); }
    public void SetHeightBlend(int blend) { Set("HeightBlend", blend); }
    public void SetForestType(string forestType) { Set("ForestType", forestType); }
    public void SetForestDensity(float density) { Set("ForestDensity", density); }
    public void SetForestClumpiness(float clumpiness) { Set("ForestClumpiness", clumpiness); }
    public void SetForestUnderbrush(float underbrush) { Set("ForestUnderbrush", underbrush); }
    public void AddToClass(Class areaClass) { Classes.Add(areaClass); }
    public void AddConstraint(Constraint constraint) { Constraints.Add(constraint); }

    /// <summary>
    /// Returns true every time, so a caller's early return on a failed build never runs here. An
    /// area with no location gets a random one, and its size, blob, forest and constraint settings
    /// are only stored, whereas the game's generator can fail to fit an area and then reports
    /// false.
    /// </summary>
    public bool Build()
    {
        MapRecord map = RandomMap.Record;
        if (!HasLocation)
            SetLocation(map.RandFloat(0.0f, 1.0f), map.RandFloat(0.0f, 1.0f));
        map.Areas.Add(this);
        string terrain;
        if (Settings.TryGetValue("ForestType", out terrain) || Settings.TryGetValue("Mix", out terrain))
            terrain = ", " + terrain;
        map.Print("Area " + Name + " built at (" + MapRecord.Text(X, Z) + ")" + terrain);
        return true;
    }
}

class ObjectDef
{
    public int mID;
    public string Name;
    public float Rotation;
    public List<Class> Classes = new List<Class>();
    public List<Constraint> Constraints = new List<Constraint>();
    private List<(string Type, int Count, float ClusterDistance)> m_Items = new List<(string, int, float)>();
    private float m_MinDistance;
    private float m_MaxDistance;

    public ObjectDef(string name)
    {
        Name = name;
        mID = RandomMap.Record.ObjectDefCount++;
    }

    public void AddItem(string unitType, int count, float clusterDistance) { m_Items.Add((unitType, count, clusterDistance)); }
    public void AddToClass(Class objectClass) { Classes.Add(objectClass); }
    public void AddConstraint(Constraint constraint) { Constraints.Add(constraint); }
    public void SetMinDistance(float meters) { m_MinDistance = meters; }
    public void SetMaxDistance(float meters) { m_MaxDistance = meters; }
    public void SetRotation(float degrees)
    {
        Rotation = degrees;
        RandomMap.Record.Print("Object def " + Name + " turned to " + MapRecord.Text(degrees) + " degrees");
    }

    // (x, z) are fractions of the map, -1 for a random one.
    public void PlaceAtLoc(int playerID, float x, float z, int count)
    {
        MapRecord map = RandomMap.Record;
        for (int group = 0; group < count; group++)
        {
            float fractionX = x < 0 ? map.RandFloat(0.0f, 1.0f) : x;
            float fractionZ = z < 0 ? map.RandFloat(0.0f, 1.0f) : z;
            Place(playerID, fractionX * map.SizeX, fractionZ * map.SizeZ, map.RandFloat(m_MinDistance, m_MaxDistance));
        }
    }

    /// <summary>
    /// Puts each group exactly at the area's centre with no offset, ignoring the area's extent and
    /// the def's distances and constraints. On a 400 m map, an area at (0.25, 0.75) gives units at
    /// (100, 300) for items with no cluster distance.
    /// </summary>
    public void PlaceInArea(int playerID, Area area, int count)
    {
        MapRecord map = RandomMap.Record;
        for (int group = 0; group < count; group++)
            Place(playerID, area.X * map.SizeX, area.Z * map.SizeZ, 0.0f);
    }

    // Places one group at a random point 'distance' metres from (x, z), each unit within its item's cluster distance.
    private void Place(int playerID, float x, float z, float distance)
    {
        MapRecord map = RandomMap.Record;
        double angle = map.Random.NextDouble() * 2.0 * Math.PI;
        x += distance * (float)Math.Cos(angle);
        z += distance * (float)Math.Sin(angle);
        List<string> placed = new List<string>();
        foreach (var item in m_Items)
        {
            for (int n = 0; n < item.Count; n++)
            {
                double unitAngle = map.Random.NextDouble() * 2.0 * Math.PI;
                float unitDistance = map.RandFloat(0.0f, item.ClusterDistance);
                map.Units.Add(new PlacedUnit
                {
                    Id = map.Units.Count, DefID = mID, Def = Name, Type = item.Type, Player = playerID,
                    X = x + unitDistance * (float)Math.Cos(unitAngle), Z = z + unitDistance * (float)Math.Sin(unitAngle),
                });
            }
            placed.Add(item.Count + " " + item.Type);
        }
        map.Print("Placed " + Name + " for player " + playerID + " at (" + MapRecord.Text(x, z) + "): " + string.Join(", ", placed));
    }

    public int GetUnitPlacedOfPlayer(int playerID)
    {
        PlacedUnit unit = RandomMap.Record.Units.Find(u => u.DefID == mID && u.Player == playerID);
        return unit == null ? -1 : unit.Id;
    }
}
