/*
 * Maps every ReferenceFrame value to a string identifier, with Fill supplying one pair per frame
 * through the inherited Add. The keys and their order match ReferenceFrameMap entry for entry, so
 * for any frame the two tables can be read side by side: a code here, a name there. Nothing in
 * this class looks values up; reading goes through the MappingTable base.
 */
using System;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Transform
{
    /// <summary>
    /// Mapping Table for GlobalEpsgId.
    /// </summary>
    public class GlobalEpsgIdMap : MappingTable<GlobalEpsgIdMap, ReferenceFrame, String>
    {
        /// <summary>
        /// To be overridden in inherited class. Default mapping table values should be filled within.
        /// </summary>
        protected override void Fill()
        {
            // Auto and SirgasCon are the only keys whose value is not a string of digits, and Auto
            // stores the literal "AUTO", just as ReferenceFrameMap does.
            Add(ReferenceFrame.Auto, "AUTO");
            Add(ReferenceFrame.Itrf1988, "6647");
            Add(ReferenceFrame.Itrf1989, "6648");
            Add(ReferenceFrame.Itrf1990, "6649");
            Add(ReferenceFrame.Itrf1991, "6650");
            Add(ReferenceFrame.Itrf1992, "6651");
            Add(ReferenceFrame.Itrf1993, "6652");
            Add(ReferenceFrame.Itrf1994, "6653");
            Add(ReferenceFrame.Itrf1996, "6654");
            Add(ReferenceFrame.Itrf1997, "6655");
            Add(ReferenceFrame.Itrf2000, "6656");
            Add(ReferenceFrame.Itrf2005, "6896");
            Add(ReferenceFrame.Itrf2008, "1061");
            Add(ReferenceFrame.Nad83, "6269");
            Add(ReferenceFrame.Nad83Csrs, "6140");
            Add(ReferenceFrame.Nad83Cors96, "1133");
            Add(ReferenceFrame.Etrs89, "6258");
            Add(ReferenceFrame.Etrf2000R05, "1186");
            Add(ReferenceFrame.Gda94, "6283");
            Add(ReferenceFrame.Sirgas2000, "6674");
            Add(ReferenceFrame.Sirgas95, "6170");
            // SirgasCon is still added, with an empty value, so the key set stays equal to
            // ReferenceFrameMap's.
            Add(ReferenceFrame.SirgasCon, ""); // Undefined EPSG Id
            Add(ReferenceFrame.Nad832011, "1116");
            Add(ReferenceFrame.Nad83Ma11, "1118");
            Add(ReferenceFrame.Nad83Pa11, "1117");
            Add(ReferenceFrame.Rgf93v2, "6171");
            Add(ReferenceFrame.Cgcs2000, "1043");
            Add(ReferenceFrame.Nzgd2000, "6167");
            Add(ReferenceFrame.Jgd2000, "6612");
            Add(ReferenceFrame.Posgar07, "1062");
            Add(ReferenceFrame.Rgaf09, "1073");
            Add(ReferenceFrame.Rgfg95, "6624");
            Add(ReferenceFrame.Rgnc9193, "6749");
            Add(ReferenceFrame.Rgr92, "6627");
            Add(ReferenceFrame.Rgtaaf07, "1113");
            Add(ReferenceFrame.MagnaSirgas, "6686");
            Add(ReferenceFrame.Est97, "6180");
            // Itrf2014 sits after Est97 rather than beside the other ITRF entries, in the same
            // place as in ReferenceFrameMap.
            Add(ReferenceFrame.Itrf2014, "1165");
        }
    }
}
