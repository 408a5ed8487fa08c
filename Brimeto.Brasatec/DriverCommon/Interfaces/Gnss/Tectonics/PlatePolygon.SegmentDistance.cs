using System;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics
{
    internal partial class PlatePolygon
    {
        /// <summary>
        /// Distance in meters from a position to the great-circle segment between two boundary
        /// points; all angles in radians. Where the foot of the perpendicular falls outside the
        /// segment, the nearer end point gives the distance.
        /// </summary>
        private double GetDistanceFromSegment(double latitude, double longitude, double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double toStart = Clean(GetAngularDistance(latitude1, longitude1, latitude, longitude));
            double toEnd = Clean(GetAngularDistance(latitude2, longitude2, latitude, longitude));
            double length = Clean(GetAngularDistance(latitude1, longitude1, latitude2, longitude2));
            double angle = Bearing(latitude1, longitude1, latitude, longitude) - Bearing(latitude1, longitude1, latitude2, longitude2);
            double crossTrack = Math.Asin(Math.Sin(toStart) * Math.Sin(angle));
            double alongTrack = Math.Acos(Math.Max(-1.0, Math.Min(1.0, Math.Cos(toStart) / Math.Cos(crossTrack))));
            if (length == 0 || Math.Cos(angle) < 0 || alongTrack > length)
                return Math.Min(toStart, toEnd) * TectonicsConstants.EarthRadius;

            return Math.Abs(crossTrack) * TectonicsConstants.EarthRadius;
        }

        /// <summary>
        /// Initial bearing in radians from the first to the second point.
        /// </summary>
        private static double Bearing(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double deltaLongitude = longitude2 - longitude1;
            return Math.Atan2(Math.Sin(deltaLongitude) * Math.Cos(latitude2),
                Math.Cos(latitude1) * Math.Sin(latitude2) - Math.Sin(latitude1) * Math.Cos(latitude2) * Math.Cos(deltaLongitude));
        }

        /// <summary>
        /// Rounding lets <see cref="GetAngularDistance"/> return NaN for coincident points; that
        /// distance is zero.
        /// </summary>
        private static double Clean(double angle)
        {
            return double.IsNaN(angle) ? 0.0 : angle;
        }
    }
}
