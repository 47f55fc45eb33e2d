namespace DALNETRA
{
    /// <summary>
    /// Members have implicit values starting at 0, so inserting a member shifts every later value.
    /// </summary>
    public enum StandardCPL
    {
        TOP,
        FRONT,
        RIGHT,
        LEFT,
        BOTTOM,
        BACK,
        DRAWING,
        TURN,
        INVTURN,
        RADIAL,
        AXIAL,
        WRAP,
        // Appended so the values above keep their numbers; each name reads the host variable "&<name>".
        PROGRAM_ZERO,
        PARTSIX,
        Front,
        LeftTurn,
        ModelCreation_Mill
    }
}
