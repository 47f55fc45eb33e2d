/*
 * Enumerations that classify cutting inserts: their tool category, the units for solid-tool feed
 * and speed values, and the insert type. In the category and type enums, All and Any come after
 * the concrete members.
 */
namespace MidaTra.Inserts
{
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;

    public enum InsertCategory
    {
        MillDrill,
        SolidTool,
        GeneralTurn,
        GroovePart,
        Tap,
        Thread,
        MillDrillSolid,
        All
    }

    public enum InsertSolidToolFeedUnit
    {
        PerTooth,
        PerRev,
        PerMinut
    }

    public enum InsertSolidToolSpeedUnit
    {
        PerMinute,
        RPM
    }

    public enum InsertType
    {
        General,
        Finish,
        Both,
        Any
    }
}
