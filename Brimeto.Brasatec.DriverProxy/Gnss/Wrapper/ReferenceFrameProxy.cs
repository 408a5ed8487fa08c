namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Reference frames known to the native GNSS library.
    /// </summary>
    public enum ReferenceFrameProxy
    {
    /// <summary>
    /// Members have no explicit values, so each is numbered by position from zero; inserting or
    /// reordering members changes the number of every later member.
    /// </summary>
    ReferenceFrame_CGCS2000,
    ReferenceFrame_EST97,
    ReferenceFrame_ETRF2000R05,
    ReferenceFrame_ETRS89,
    ReferenceFrame_GDA94,
    ReferenceFrame_ITRF1988,
    ReferenceFrame_ITRF1989,
    ReferenceFrame_ITRF1990,
    ReferenceFrame_ITRF1991,
    ReferenceFrame_ITRF1992,
    ReferenceFrame_ITRF1993,
    ReferenceFrame_ITRF1994,
    ReferenceFrame_ITRF1996,
    ReferenceFrame_ITRF1997,
    ReferenceFrame_ITRF2000,
    ReferenceFrame_ITRF2005,
    ReferenceFrame_ITRF2008,
    ReferenceFrame_ITRF2014,
    ReferenceFrame_JGD2000,
    ReferenceFrame_MAGNASIRGAS,
    ReferenceFrame_NAD83,
    ReferenceFrame_NAD832011,
    ReferenceFrame_NAD83CORS96,
    ReferenceFrame_NAD83CSRS,
    ReferenceFrame_NAD83MA11,
    ReferenceFrame_NAD83PA11,
    ReferenceFrame_NZGD2000,
    /// <summary>
    /// Off and Unknown are ordinary members in alphabetical position, not sentinels at either end.
    /// </summary>
    ReferenceFrame_Off,
    ReferenceFrame_POSGAR07,
    ReferenceFrame_RGAF09,
    ReferenceFrame_RGF93v2,
    ReferenceFrame_RGFG95,
    ReferenceFrame_RGNC9193,
    ReferenceFrame_RGR92,
    ReferenceFrame_RGTAAF07,
    ReferenceFrame_SIRGAS2000,
    ReferenceFrame_SIRGAS95,
    ReferenceFrame_SIRGASCON,
    ReferenceFrame_Unknown,
    }
}
