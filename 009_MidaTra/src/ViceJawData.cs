/*
 * One vice jaw's step settings, size, offset and orientation flags, plus its own solid file path.
 * It has room for ten inline JawStepData steps whatever numberSteps holds.
 */
namespace MidaTra
{
    using System.Runtime.InteropServices;

    public struct ViceJawData
    {
        public int index;
        public int numberSteps;
        public bool equalSteps;
        public bool isFixed;
        public double length;
        public double height;
        public double xOffset;
        public bool reversed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public JawStepData[] steps;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PDINet.PDI.MAX_PATH)]
        public string SolidFile;
    }
}
