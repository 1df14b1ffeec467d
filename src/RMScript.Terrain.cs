//==================================================
// RMScript: terrain and animal picking.
//==================================================

partial class RMScript : RMScriptBase
{
    // Picked terrain
    private string waterType;
    private string baseMix;
    private string forestType;
    private string stragglerTreeType;
    private string fishType;
    /// <summary>
    /// GetTerrain uses this as the key into animalList, so the animals always come from the
    /// terrain's region.
    /// </summary>
    private TerrainPickerRegionType region;

    // Animals of the picked terrain's region
    private string huntableType;
    private string predatorType;
    private string dangerousType;
    private int suggestedPredatorNum;
    private int suggestedDangerousTypeNum;

    /// <summary>
    /// Every region used by a terrain here needs an entry in animalList, since GetTerrain looks the
    /// animals up by region.
    /// </summary>
    public RMScript()
    {
        terrainList.Add("Greek Coast", new TerrainData("Water_CoastShallow", "Mix_CoastSand", "Forest_CoastPine", "Tree_CoastPine", "Fish_Sardine", TerrainPickerRegionType.Coast));
        terrainList.Add("Greek Isles", new TerrainData("Water_IslesLagoon", "Mix_IslesGrass", "Forest_IslesOlive", "Tree_IslesCypress", "Fish_Tuna", TerrainPickerRegionType.Isles));
        terrainList.Add("Greek Rocky", new TerrainData("Water_RockyDeep", "Mix_RockyScree", "Forest_RockyOak", "Tree_RockyOak", "Fish_Mackerel", TerrainPickerRegionType.Rocky));

        animalList.Add(TerrainPickerRegionType.Coast, new AnimalCollective("Goat", "Wolf", "Boar", 2, 2));
        animalList.Add(TerrainPickerRegionType.Isles, new AnimalCollective("Deer", "Lion", "Bear", 2, 1));
        animalList.Add(TerrainPickerRegionType.Rocky, new AnimalCollective("Ibex", "Hyena", "Aurochs", 3, 1));
    }

    /// <summary>
    /// Fills the terrain and animal fields from the chosen name, so it must run before any code
    /// that reads them. For example, "Greek Rocky" gives region Rocky, hence Ibex to hunt, Hyena
    /// and Aurochs, 3 suggested predators and 1 dangerous animal.
    /// </summary>
    private void GetTerrain(string terrainName)
    {
        TerrainData terrain = terrainList[terrainName];
        waterType = terrain.waterType;
        baseMix = terrain.baseMix;
        forestType = terrain.forestType;
        stragglerTreeType = terrain.stragglerTreeType;
        fishType = terrain.fishType;
        region = terrain.region;

        AnimalCollective animals = animalList[region];
        huntableType = animals.huntableType;
        predatorType = animals.predatorType;
        dangerousType = animals.dangerousType;
        suggestedPredatorNum = animals.suggestedPredatorNum;
        suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
    }
}
