// Stand-in for Brimeto.Sil.Interfaces.SurveyAngles of the outside spatial image library: survey
// angles to and from instrument-frame points.
using System;

namespace Brimeto.Sil.Interfaces
{
    /// <summary>
    /// Horizontal angle clockwise from +Y (seen from above), vertical angle from the zenith, slope
    /// distance from the instrument's origin.
    /// </summary>
    public static class SurveyAngles
    {
        public static void AnglesToPoint(double horizontalAngle, double verticalAngle, double slopeDistance,
            out double x, out double y, out double z)
        {
            x = slopeDistance * Math.Sin(verticalAngle) * Math.Sin(horizontalAngle);
            y = slopeDistance * Math.Sin(verticalAngle) * Math.Cos(horizontalAngle);
            z = slopeDistance * Math.Cos(verticalAngle);
        }

        internal static void PointToAngles(double x, double y, double z, out double horizontalAngle, out double verticalAngle)
        {
            horizontalAngle = Math.Atan2(x, y);
            if (horizontalAngle < 0)
            {
                horizontalAngle += Math.PI * 2;
            }
            verticalAngle = Math.Atan2(Math.Sqrt(x * x + y * y), z);
        }
    }
}
