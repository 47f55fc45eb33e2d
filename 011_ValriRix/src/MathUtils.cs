using System;
using PDINet;

namespace ValriRix
{
    /// <summary>
    /// Rounding and the transformation matrices the workflow pages hand to IntfaceInterop.Transform.
    /// A matrix holds the rotation row by row (m11..m33) and then the translation, so a point p is
    /// moved to R·p + t. Angles are in degrees.
    /// </summary>
    public static class MathUtils
    {
        /// <summary>
        /// Rounds towards positive infinity at the given number of decimal places: 2.121 at 2
        /// places gives 2.13. Binary noise below 1e-9 of the last place is not rounded up, so 2.1
        /// stays 2.1.
        /// </summary>
        public static double RoundUp(double value, short decimalPlaces)
        {
            var factor = Math.Pow(10, decimalPlaces);
            return Math.Ceiling(Math.Round(value * factor, 9)) / factor;
        }

        /// <summary>
        /// The matrix that moves ptFrom onto ptTo: no rotation, translation ptTo - ptFrom.
        /// </summary>
        public static matrix GetTranslationMatrix(point ptFrom, point ptTo)
        {
            var mat = Identity();
            mat.tx = ptTo.x - ptFrom.x;
            mat.ty = ptTo.y - ptFrom.y;
            mat.tz = ptTo.z - ptFrom.z;
            return mat;
        }

        /// <summary>
        /// Rotation about the X, then the Y, then the Z axis through ptCentre, so ptCentre stays
        /// where it is; the translation part is ptCentre - R·ptCentre.
        /// </summary>
        public static matrix GetRotationMatrix(point ptCentre, double angleX, double angleY, double angleZ)
        {
            double a = angleX * Math.PI / 180, b = angleY * Math.PI / 180, c = angleZ * Math.PI / 180;
            double ca = Math.Cos(a), sa = Math.Sin(a), cb = Math.Cos(b), sb = Math.Sin(b), cc = Math.Cos(c), sc = Math.Sin(c);

            // R = Rz(c) · Ry(b) · Rx(a)
            var mat = new matrix
            {
                m11 = cc * cb, m12 = cc * sb * sa - sc * ca, m13 = cc * sb * ca + sc * sa,
                m21 = sc * cb, m22 = sc * sb * sa + cc * ca, m23 = sc * sb * ca - cc * sa,
                m31 = -sb, m32 = cb * sa, m33 = cb * ca
            };
            mat.tx = ptCentre.x - (mat.m11 * ptCentre.x + mat.m12 * ptCentre.y + mat.m13 * ptCentre.z);
            mat.ty = ptCentre.y - (mat.m21 * ptCentre.x + mat.m22 * ptCentre.y + mat.m23 * ptCentre.z);
            mat.tz = ptCentre.z - (mat.m31 * ptCentre.x + mat.m32 * ptCentre.y + mat.m33 * ptCentre.z);
            return mat;
        }

        private static matrix Identity()
        {
            return new matrix { m11 = 1, m22 = 1, m33 = 1 };
        }
    }
}
