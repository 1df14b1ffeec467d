//==================================================
// Terrain and animal data that RMScript picks from.
//==================================================

// The regions a terrain belongs to.
enum TerrainPickerRegionType
{
    Coast,
    Isles,
    Rocky,
}

// One terrain's water, ground, trees and fish.
class TerrainData
{
    public string waterType;
    public string baseMix;
    public string forestType;
    public string stragglerTreeType;
    public string fishType;
    public TerrainPickerRegionType region;

    public TerrainData(string waterType, string baseMix, string forestType, string stragglerTreeType, string fishType, TerrainPickerRegionType region)
    {
        this.waterType = waterType;
        this.baseMix = baseMix;
        this.forestType = forestType;
        this.stragglerTreeType = stragglerTreeType;
        this.fishType = fishType;
        this.region = region;
    }
}

// One region's animals, with how many predators and dangerous animals suit it.
class AnimalCollective
{
    public string huntableType;
    public string predatorType;
    public string dangerousType;
    public int suggestedPredatorNum;
    public int suggestedDangerousTypeNum;

    public AnimalCollective(string huntableType, string predatorType, string dangerousType, int suggestedPredatorNum, int suggestedDangerousTypeNum)
    {
        this.huntableType = huntableType;
        this.predatorType = predatorType;
        this.dangerousType = dangerousType;
        this.suggestedPredatorNum = suggestedPredatorNum;
        this.suggestedDangerousTypeNum = suggestedDangerousTypeNum;
    }
}
