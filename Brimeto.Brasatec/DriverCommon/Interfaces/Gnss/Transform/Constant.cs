/*
 * Holds shared angle and ellipsoid numbers for the transform code as static fields, all assigned
 * once by the static constructor before the class is first used.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Transform
{
    internal static class Constant
    {
        public static double Quarter_PI;

        public static double Half_PI;

        public static double ThreeHalf_PI;

        public static double CeMaj;
        public static double CeEps;
        public static int CeIter;

        public static double cu;

        public static double DEG2RAD;

        static Constant()
        {
            Quarter_PI = 0.7853981633974483;

            Half_PI = 1.5707963267948966;
            CeMaj = 6378137.0;

            ThreeHalf_PI = 4.71238898038469;
            CeEps = 0.0033528106718309905;
            CeIter = 4;
            // Equals 180/π, the reciprocal of DEG2RAD, so multiplying a value in radians by it
            // yields degrees.
            cu = 57.29577951308232;

            DEG2RAD = 0.017453292519943295;
        }
    }
}
