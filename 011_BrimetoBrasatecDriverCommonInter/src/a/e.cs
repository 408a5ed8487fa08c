using System.Collections.Generic;

namespace a
{
    /// <summary>
    /// Stands in for the plate boundary tables of <see cref="Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics.Tectonics"/>,
    /// one list of boundary points per plate entry. The tables are not part of the first commit, so every
    /// list is empty: no position is found inside a plate, and a datum transformation needs its
    /// tectonic plate set explicitly.
    /// </summary>
    internal static class e
    {
        internal static readonly List<c> ai = new List<c>();
        internal static readonly List<c> bd = new List<c>();
        internal static readonly List<c> an = new List<c>();
        internal static readonly List<c> b = new List<c>();
        internal static readonly List<c> n = new List<c>();
        internal static readonly List<c> u = new List<c>();
        internal static readonly List<c> s = new List<c>();
        internal static readonly List<c> t = new List<c>();
        internal static readonly List<c> v = new List<c>();
        internal static readonly List<c> q = new List<c>();
        internal static readonly List<c> r = new List<c>();
        internal static readonly List<c> al = new List<c>();
        internal static readonly List<c> dh = new List<c>();
        internal static readonly List<c> f = new List<c>();
        internal static readonly List<c> be = new List<c>();
        internal static readonly List<c> aa = new List<c>();
        internal static readonly List<c> ab = new List<c>();
        internal static readonly List<c> p = new List<c>();
        internal static readonly List<c> o = new List<c>();
        internal static readonly List<c> ag = new List<c>();
        internal static readonly List<c> au = new List<c>();
        internal static readonly List<c> ar = new List<c>();
        internal static readonly List<c> av = new List<c>();
        internal static readonly List<c> ap = new List<c>();
        internal static readonly List<c> ao = new List<c>();
        internal static readonly List<c> g = new List<c>();
        internal static readonly List<c> d = new List<c>();
        internal static readonly List<c> ad = new List<c>();
        internal static readonly List<c> j = new List<c>();
        internal static readonly List<c> h = new List<c>();
        internal static readonly List<c> dg = new List<c>();
        internal static readonly List<c> ac = new List<c>();
        internal static readonly List<c> x = new List<c>();
        internal static readonly List<c> z = new List<c>();
        internal static readonly List<c> y = new List<c>();
        internal static readonly List<c> aw = new List<c>();
        internal static readonly List<c> bb = new List<c>();
        internal static readonly List<c> bc = new List<c>();
        internal static readonly List<c> ba = new List<c>();
        internal static readonly List<c> ax = new List<c>();
        internal static readonly List<c> aj = new List<c>();
        internal static readonly List<c> ay = new List<c>();
        internal static readonly List<c> az = new List<c>();
        internal static readonly List<c> at = new List<c>();
        internal static readonly List<c> k = new List<c>();
        internal static readonly List<c> m = new List<c>();
        internal static readonly List<c> l = new List<c>();
        internal static readonly List<c> ak = new List<c>();
        internal static readonly List<c> ah = new List<c>();
        internal static readonly List<c> @as = new List<c>();
        internal static readonly List<c> am = new List<c>();
        internal static readonly List<c> c = new List<c>();
        internal static readonly List<c> af = new List<c>();
        internal static readonly List<c> ae = new List<c>();
        internal static readonly List<c> i = new List<c>();
        internal static readonly List<c> w = new List<c>();
        internal static readonly List<c> aq = new List<c>();
        internal static readonly List<c> bf = new List<c>();
        internal static readonly List<c> bg = new List<c>();
        internal static readonly List<c> bh = new List<c>();
        internal static readonly List<c> bi = new List<c>();
    }
}
