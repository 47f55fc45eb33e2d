namespace MidaTra
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Values follow declaration order. Inserting a member shifts every later numeric value.
    /// </summary>
    public enum JobStatus
    {
        Unproven,
        Proven,
        Quarantined,
        Superceded,
        Any
    }

    public enum MaterialHardness
    {
        Tensile,
        Vickers,
        Brinell,
        Rockwell,
        Shore,
        Any
    }

    public enum MaterialPowerUnit
    {
        Kilowatt,
        Horsepower,
        Any
    }

    public enum MountingCoolant
    {
        Off,
        Flood,
        Mist,
        Air
    }

    public enum MountingGaugePointStoredIds
    {
        Primary,
        Secondary,
        Orthogonal,
        CentrePrimary,
        CentreSecondary,
        Radial
    }

    public enum MountingHolderOrigin
    {
        FluteHeight_InsertCentre,
        ToolTip,
        GaugeDatum
    }

    public enum MountingSpindleDirection
    {
        Clockwise,
        Counterclockwise
    }

    /// <summary>
    /// Turn and mill names share the numbers 0 to 3. MillAxial equals TurnAxial, so ToString and
    /// switch statements cannot tell them apart.
    /// </summary>
    public enum MountingToolLoadings
    {
        TurnAxial = 0,
        TurnRadial = 1,
        TurnBackRadial = 2,
        TurnBackAxial = 3,
        TurnInternalBackAxial = 4,
        TurnInternalBackRadial = 5,
        TurnInternalRadial = 6,
        TurnInternalAxial = 7,
        MillAxial = 0,
        MillRadial = 1,
        MillBackAxial = 2,
        MillInternalRadial = 3,
        /// <summary>
        /// -1 keeps None clear of every loading value.
        /// </summary>
        None = -1
    }

    /// <summary>
    /// The values are grouped by hundreds: 0–5, 0x65–0x70 (101–112), 0xC9 (201) and 0x12D–0x131
    /// (301–305). A new kind should keep to its group's range.
    /// </summary>
    public enum PostProcessorTypes : uint
    {
        M3X = 0,
        M4X = 1,
        M5XTT = 2,
        M5XHT = 3,
        M5XHH = 4,
        M5X = 5,
        T2X = 0x65,
        T2SS = 0x66,
        T4X = 0x67,
        T4SS = 0x68,
        T2CY = 0x69,
        T4CY = 0x6a,
        T2CYSS = 0x6b,
        T4CYSS = 0x6c,
        T2CYB = 0x6d,
        T4CYB = 0x6e,
        T2CYBSS = 0x6f,
        T4CYBSS = 0x70,
        W4X = 0xc9,
        /// <summary>
        /// Type of a post that is not an .mcp one when its text gives no other: the empty .wcp
        /// branch leaves wire posts on it, and W4X is the one wire type.
        /// </summary>
        Default = W4X,
        MT3X = 0x12d,
        MT4X = 0x12e,
        MT5XTT = 0x12f,
        MT5XHT = 0x130,
        MT5XHH = 0x131
    }

    /// <summary>
    /// None is 0, the default of an unset field.
    /// </summary>
    public enum TurretID
    {
        None,
        Upper,
        Lower,
        Upper_2,
        Lower_2,
        /// <summary>
        /// A turret view that lists the upper turret's tools and the tools mounted on both.
        /// </summary>
        Both
    }

    public enum UnitID
    {
        Imperial,
        Metric,
        Any
    }

    public enum ViceType
    {
        MultipleJaws,
        SelfCentering
    }
}
