/*
 * Describes a chuck as a value type for native code: a solid file path, base dimensions, jaw count
 * and sizes, step settings and per-step data. Both path strings marshal as inline character
 * buffers of PDINet.PDI.MAX_PATH.
 */
namespace MidaTra
{
    using System.Runtime.InteropServices;

    public struct ChuckData
    {
        public int type;
        /// <summary>
        /// MAX_PATH is 260 characters including the terminator, so longer paths are truncated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PDINet.PDI.MAX_PATH)]
        public string SolidFile;
        public int solidUnit;
        public int numberJaws;
        public int numberSteps;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = PDINet.PDI.MAX_PATH)]
        public string jawSolidFile;
        public double baseLength;
        public double baseDiameter;
        public double boreDiameter;
        public double firstJawAngle;
        public bool equalSteps;
        public double jawProtrusion;
        public double jawDiameter;
        public double jawLength;
        public double jawHeight;
        public double jawWidth;
        public bool jawReversed;
        /// <summary>
        /// The array marshals inline with exactly ten slots whatever numberSteps holds, so unused
        /// slots still take space in the native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public JawStepData[] steps;
    }
}
