namespace MidaTra.Obtavex
{
    /// <summary>
    /// Modifier numbers (mach_resp.mod_num) read from a toolchange instruction. The host's headers
    /// that give them are not in the tree; these numbers stand in for them.
    /// </summary>
    public enum ModCode : ushort
    {
        TOOLNAME = 1,
        TOOLPOS = 2,
        ASSOCIATIVE = 3
    }

    /// <summary>
    /// Subtypes of the BASE and TOP feature entities looked up by CalculateMatingPositionLevel.
    /// </summary>
    public enum BasesSubTypes
    {
        Machining = 1
    }

    public enum TopSubTypes
    {
        Unspecified = 0
    }
}
