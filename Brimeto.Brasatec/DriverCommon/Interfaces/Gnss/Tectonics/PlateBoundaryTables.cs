using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// Stands in for the plate boundary tables of <see cref="Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics.Tectonics"/>,
    /// one list of boundary points per plate entry. The tables are not included, so every
    /// list is empty: no position is found inside a plate, and a datum transformation needs its
    /// tectonic plate set explicitly.
    /// </summary>
    internal static class PlateBoundaryTables
    {
        /// <summary>
        /// Each list goes to one PlatePolygons entry, which keeps it by reference as its Points.
        /// Extents are taken when PlatePolygons is first built, so points added afterwards reach
        /// IsInPoly and GetMinDistanceFromPolygon but not IsInBounds or GetMinDistanceFromExtents.
        /// readonly fixes only the reference, not the contents. An empty list leaves its entry's
        /// extents at zero, so GetMinDistanceFromExtents measures to a box collapsed onto latitude
        /// and longitude zero, and GetMinDistanceFromPolygon returns double.MaxValue. Field order
        /// here has no effect; lookups go by the entry's position in PlatePolygons.
        /// </summary>
        internal static readonly List<BoundaryPoint> ai = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> bd = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> an = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> b = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> n = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> u = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> s = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> t = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> v = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> q = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> r = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> al = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> dh = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> f = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> be = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> aa = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ab = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> p = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> o = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ag = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> au = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ar = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> av = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ap = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ao = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> g = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> d = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ad = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> j = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> h = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> dg = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ac = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> x = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> z = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> y = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> aw = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> bb = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> bc = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ba = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ax = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> aj = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ay = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> az = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> at = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> k = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> m = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> l = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ak = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ah = new List<BoundaryPoint>();
        /// <summary>
        /// The @ lets the keyword as serve as a field name.
        /// </summary>
        internal static readonly List<BoundaryPoint> @as = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> am = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> c = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> af = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> ae = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> i = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> w = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> aq = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> bf = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> bg = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> bh = new List<BoundaryPoint>();
        internal static readonly List<BoundaryPoint> bi = new List<BoundaryPoint>();
    }
}
