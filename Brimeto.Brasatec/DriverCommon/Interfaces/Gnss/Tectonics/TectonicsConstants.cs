using System;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// Constants of the tectonic plate search.
    /// </summary>
    internal static class TectonicsConstants
    {
        /// <summary>
        /// Mean earth radius in meters; turns an angular distance into meters.
        /// </summary>
        internal const double EarthRadius = 6371000.0;

        /// <summary>
        /// Number of nearest plate entries whose distance is computed exactly from the boundary.
        /// </summary>
        internal const int RefinedEntryCount = 3;

        /// <summary>
        /// Radians per unit of a stored boundary coordinate (the points are stored in degrees).
        /// </summary>
        internal const double RadiansPerDegree = Math.PI / 180.0;

        /// <summary>
        /// A quarter turn in radians; the colatitude is QuarterTurn minus the latitude.
        /// </summary>
        internal const double QuarterTurn = Math.PI / 2.0;
    }
}
