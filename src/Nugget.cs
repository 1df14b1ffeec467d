//==================================================
// A relic nugget: an object def holding one relic of the type at its index.
//==================================================

class Nugget : ObjectDef
{
    // The relic nugget types, read by the player-level scaling too
    public static readonly string[] RelicNuggetTypes = new string[] { "RelicNugget_Amphora", "RelicNugget_Laurel", "RelicNugget_Lyre", "RelicNugget_Owl", "RelicNugget_Trident" };

    private int m_Index;

    public Nugget(int index) : base("Nugget" + index)
    {
        m_Index = index;
        if (IsValid())
            AddItem(RelicNuggetTypes[index], 1, 0.0f);
    }

    public bool IsValid()
    {
        return m_Index >= 0 && m_Index < RelicNuggetTypes.Length;
    }
}
