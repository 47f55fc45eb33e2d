/*
 * Enumerations that describe cutting tools, such as hand, insert shape, location, subtype,
 * coolant, ANSI turning codes and wiper style. None sets explicit values, so each member's number
 * is its position from zero. Inserting or reordering members renumbers every member after that
 * point.
 */
namespace MidaTra.Tools
{
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;

    public enum ToolHand
    {
        Right,
        Left,
        Neutral
    }

    /// <summary>
    /// Each shape begins with its code letter and, where one is given, its corner angle in degrees.
    /// Because None is zero, C80Rhombic is 3.
    /// </summary>
    public enum ToolInsertSymbols
    {
        None,
        A85Parallelogram,
        B82Parallelogram,
        C80Rhombic,
        D55Rhombic,
        E75Rhombic,
        HHexagonal,
        K55Parallelogram,
        LRectangular,
        M86Rhombic,
        OOctagonal,
        PPentagonal,
        RRound,
        SSquare,
        TTriangular,
        V35Rhombic,
        W80Hexagonal
    }

    public enum ToolLocationIds
    {
        InStores,
        Allocated,
        Unavailable
    }

    public enum ToolStyleIds
    {
        End,
        Side
    }

    /// <summary>
    /// Mill subtypes run up to MillMax (9), turning subtypes up to TurnMax (18) and hole subtypes
    /// up to HoleMax (27), with Probe at 28.
    /// </summary>
    public enum ToolSubTypes
    {
        Endmill,
        Bullnose,
        Ballnose,
        SlotDrill,
        Taper,
        Facemill,
        TSlot,
        Lollipop,
        Threadmill,
        MillMax,
        Turn,
        TurnBore,
        IntGroove,
        ExtGroove,
        IntParting,
        ExtParting,
        IntThread,
        ExtThread,
        TurnMax,
        Drill,
        Ream,
        Tap,
        HoleBore,
        Countersink,
        CentreDrill,
        SpotDrill,
        BackBore,
        HoleMax,
        Probe
    }

    public enum ToolTapTypes
    {
        Undefined,
        Rigid,
        Floating
    }

    public enum ToolThroughCoolant
    {
        Off,
        On,
        High
    }

    /// <summary>
    /// The letters skip O and place X before W, so from P onward the values do not follow the
    /// alphabet: P is 15, X is 22 and W is 23.
    /// </summary>
    public enum ToolTurnAnsiLengths
    {
        None,
        A,
        B,
        C,
        D,
        E,
        F,
        G,
        H,
        I,
        J,
        K,
        L,
        M,
        N,
        P,
        Q,
        R,
        S,
        T,
        U,
        V,
        X,
        W,
        Y,
        Z
    }

    /// <summary>
    /// Each style is a letter followed by an angle in degrees, with an underscore for the decimal
    /// point; for example, H107_5 means 107.5 degrees.
    /// </summary>
    public enum ToolTurnAnsiStyles
    {
        None,
        A90,
        B75,
        C90,
        D45,
        E60,
        F90,
        G90,
        H107_5,
        J93,
        K75,
        L95,
        M50,
        P117_5,
        Q107_5,
        R75,
        S45,
        U93,
        V72_5,
        X40,
        Y85
    }

    public enum ToolTypes
    {
        Mill,
        Turn,
        Hole,
        Probe,
        Any
    }

    public enum ToolWiperStyles
    {
        None,
        AWG,
        WG,
        WF,
        WM,
        WR,
        WK
    }
}
