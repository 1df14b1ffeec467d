//==================================================
// RMScript: groupings of buildings placed for a player.
//==================================================

partial class RMScript
{
    // Places grouping strGrouping for the player at (posX, posZ) in metres, turned to a random angle when bRotate.
    private void UtilsAH_AddGrouping(int playerID, string strGrouping, float posX, float posZ, string strName, int nIndex, bool bRotate)
    {
        ObjectDef grouping = new ObjectDef(strName + nIndex + "_GROUPING_" + m_CurrentGroupIndex);
        grouping.AddItem(strGrouping, 1, 0.0f);
        grouping.AddToClass(playerGroupingClass);
        if (bRotate)
            grouping.SetRotation(RandFloat(0.0f, 360.0f));
        grouping.PlaceAtLoc(playerID, posX / XFractionToMeters(1.0f), posZ / ZFractionToMeters(1.0f), 1);
        m_CurrentGroupIndex = m_CurrentGroupIndex + 1;
    }
}
