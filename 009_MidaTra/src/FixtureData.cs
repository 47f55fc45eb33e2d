/*
 * Carries a fixture's type, solid model path and solid unit as a sequential ANSI struct with a
 * fixed-length path buffer.
 */
namespace MidaTra
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
    public struct FixtureData
    {
        public int type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=PDINet.PDI.MAX_PATH)]
        public string SolidFile;
        public int solidUnit;
    }
}
