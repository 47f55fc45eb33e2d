/*
 * One jaw step's chamfer flag, index, length and height, laid out sequentially for interop.
 */
namespace MidaTra
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
    public struct JawStepData
    {
        public bool chamfered;
        public int index;
        public double length;
        public double height;
    }
}
