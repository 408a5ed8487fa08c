using System;

namespace a
{
    /// <summary>
    /// Constants of the tectonic plate search.
    /// </summary>
    internal static class b
    {
        /// <summary>
        /// Mean earth radius in meters; turns an angular distance into meters.
        /// </summary>
        internal const double d = 6371000.0;

        /// <summary>
        /// Number of nearest plate entries whose distance is computed exactly from the boundary.
        /// </summary>
        internal const int f = 3;

        /// <summary>
        /// Radians per unit of a stored boundary coordinate (the points are stored in degrees).
        /// </summary>
        internal const double g = Math.PI / 180.0;

        /// <summary>
        /// A quarter turn in radians; the colatitude is h minus the latitude.
        /// </summary>
        internal const double h = Math.PI / 2.0;
    }
}
