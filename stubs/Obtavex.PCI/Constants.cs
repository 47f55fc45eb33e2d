// Stand-in for the constants of the host's PCI type library that the stock pages (029) pass to
// IPCI. Where the code sends the same value as a plain number (the stock-fit command 50/200 with
// its modifiers 2, 52, 61 and the excesses 63 to 68, the dig mode 1 and the finish -3) that
// number is used; the others are numbered past those.
namespace Obtavex
{
    public static class CmdType
    {
        public const short GCMD_STOCK_FIT = 50;
    }

    public static class GCmdTypes
    {
        public const short GCMD_TOOLS = 200;
    }

    public static class ModType
    {
        public const short MOD_STOCK_SIZE = 2;
        public const short MOD_FIT_STOCK_SHAPE = 52;
        public const short MOD_SYMMETRIC_STOCK_FIT = 61;
        public const short MOD_LAT_SPACE = 63;
        public const short MOD_TOP_SPACE = 68;
        public const short MOD_CYL_DIAMETER = 72;
    }

    public static class ShapeType
    {
        public const short SHP_BOUNDING = -3;
    }

    /// <summary>
    /// Part units as the host reports them: 0 inches, 1 millimetres.
    /// </summary>
    public static class UnitTypes
    {
        public const short PLUNIT_INCHES = 0;
        public const short PLUNIT_MILLIMETRES = 1;
    }

    /// <summary>
    /// Dig modes of AddEntnoDig.
    /// </summary>
    public static class Constants
    {
        public const int Append = 1;
    }

    /// <summary>
    /// Finishes of AddFinishDig.
    /// </summary>
    public static class Finishes
    {
        public const short All = -3;
    }

    public static class Modifiers
    {
        public const short LayerNameID = 58;
        public const short ColourLayerID = 59;
    }

    /// <summary>
    /// Flags of an entity header (ehead.flags).
    /// </summary>
    public static class Flgval
    {
        public const int EC_ANNO_IS_STOCKINFO = 2048; // the stock flag 001's information panel tests as a plain number
    }
}
