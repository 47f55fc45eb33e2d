/*
 * Describes a vice for native code: a solid file path, base dimensions, jaw count and orientation,
 * self-centering and mate flags stored as ints, a mate point, and an inline array of ten
 * ViceJawData entries.
 */
namespace MidaTra
{
    using System.Runtime.InteropServices;

    public struct ViceData
    {
        public int type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PDINet.PDI.MAX_PATH)]
        public string SolidFile;
        public int solidUnit;
        public double baseLength;
        public double baseHeight;
        public double baseWidth;
        public int numberJaws;
        public int viceOrientation;
        public int bSelfCentering;
        public int bUseMate;
        public double mateX;
        public double mateY;
        public double mateZ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public ViceJawData[] jaws;
    }
}
