namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A geodetic reference frame.
    /// </summary>
    public enum ReferenceFrame
    {
        /// <summary>
        /// No reference frame is defined.
        /// </summary>
        Undefined,

        /// <summary>
        /// The receiver chooses the frame.
        /// </summary>
        Auto,

        /// <summary>
        /// The reference frame output is switched off.
        /// </summary>
        Off,

        /// <summary>
        /// WGS 84 without a given realization.
        /// </summary>
        WGS1984,

        /// <summary>
        /// WGS 84 (G1674).
        /// </summary>
        WGS1984_G1674,

        /// <summary>
        /// The ITRF1988 frame.
        /// </summary>
        Itrf1988,

        /// <summary>
        /// The ITRF1989 frame.
        /// </summary>
        Itrf1989,

        /// <summary>
        /// The ITRF1990 frame.
        /// </summary>
        Itrf1990,

        /// <summary>
        /// The ITRF1991 frame.
        /// </summary>
        Itrf1991,

        /// <summary>
        /// The ITRF1992 frame.
        /// </summary>
        Itrf1992,

        /// <summary>
        /// The ITRF1993 frame.
        /// </summary>
        Itrf1993,

        /// <summary>
        /// The ITRF1994 frame.
        /// </summary>
        Itrf1994,

        /// <summary>
        /// The ITRF1996 frame.
        /// </summary>
        Itrf1996,

        /// <summary>
        /// The ITRF1997 frame.
        /// </summary>
        Itrf1997,

        /// <summary>
        /// The ITRF2000 frame.
        /// </summary>
        Itrf2000,

        /// <summary>
        /// The ITRF2005 frame.
        /// </summary>
        Itrf2005,

        /// <summary>
        /// The ITRF2008 frame.
        /// </summary>
        Itrf2008,

        /// <summary>
        /// The Nad83 frame.
        /// </summary>
        Nad83,

        /// <summary>
        /// The Nad83Csrs frame.
        /// </summary>
        Nad83Csrs,

        /// <summary>
        /// The Nad83Cors96 frame.
        /// </summary>
        Nad83Cors96,

        /// <summary>
        /// The Etrs89 frame.
        /// </summary>
        Etrs89,

        /// <summary>
        /// The Etrf2000R05 frame.
        /// </summary>
        Etrf2000R05,

        /// <summary>
        /// The Gda94 frame.
        /// </summary>
        Gda94,

        /// <summary>
        /// The Sirgas2000 frame.
        /// </summary>
        Sirgas2000,

        /// <summary>
        /// The Sirgas95 frame.
        /// </summary>
        Sirgas95,

        /// <summary>
        /// The SirgasCon frame.
        /// </summary>
        SirgasCon,

        /// <summary>
        /// The Nad832011 frame.
        /// </summary>
        Nad832011,

        /// <summary>
        /// The Nad83Ma11 frame.
        /// </summary>
        Nad83Ma11,

        /// <summary>
        /// The Nad83Pa11 frame.
        /// </summary>
        Nad83Pa11,

        /// <summary>
        /// The Rgf93v2 frame.
        /// </summary>
        Rgf93v2,

        /// <summary>
        /// The Cgcs2000 frame.
        /// </summary>
        Cgcs2000,

        /// <summary>
        /// The Nzgd2000 frame.
        /// </summary>
        Nzgd2000,

        /// <summary>
        /// The Jgd2000 frame.
        /// </summary>
        Jgd2000,

        /// <summary>
        /// The Posgar07 frame.
        /// </summary>
        Posgar07,

        /// <summary>
        /// The Rgaf09 frame.
        /// </summary>
        Rgaf09,

        /// <summary>
        /// The Rgfg95 frame.
        /// </summary>
        Rgfg95,

        /// <summary>
        /// The Rgnc9193 frame.
        /// </summary>
        Rgnc9193,

        /// <summary>
        /// The Rgr92 frame.
        /// </summary>
        Rgr92,

        /// <summary>
        /// The Rgtaaf07 frame.
        /// </summary>
        Rgtaaf07,

        /// <summary>
        /// The MagnaSirgas frame.
        /// </summary>
        MagnaSirgas,

        /// <summary>
        /// The Est97 frame.
        /// </summary>
        Est97,

        /// <summary>
        /// The ITRF2014 frame.
        /// </summary>
        Itrf2014
    }
}
