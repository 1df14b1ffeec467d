//==================================================
// A hunting area: one herd of huntable animals for gaia in an area of its own.
//==================================================

class GenericHuntingArea
{
    // Running count, so that each hunting area's name is unique
    private static int m_CurrentHuntingAreaIndex = 1;

    // Fraction of the map that holds one herd
    private const float m_HerdAreaSize = 0.005f;

    public Area MainArea;
    private string m_HuntableType;
    private int m_Count;

    public GenericHuntingArea(TerrainPickerRegionType region, string huntableType, int count)
    {
        MainArea = new Area("HuntingArea_" + region + "_" + m_CurrentHuntingAreaIndex);
        m_CurrentHuntingAreaIndex = m_CurrentHuntingAreaIndex + 1;
        MainArea.SetSize(m_HerdAreaSize, m_HerdAreaSize);
        m_HuntableType = huntableType;
        m_Count = count;
    }

    public void Place()
    {
        if (MainArea.Build() == false)
            return;
        ObjectDef herd = new ObjectDef(MainArea.Name + "_HERD");
        herd.AddItem(m_HuntableType, m_Count, 4.0f);
        herd.PlaceInArea(0, MainArea, 1);
    }
}
