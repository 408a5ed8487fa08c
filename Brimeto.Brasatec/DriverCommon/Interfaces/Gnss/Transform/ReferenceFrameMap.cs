/*
 * Translates ReferenceFrame values into the text names written for NTRIP, with Fill supplying one
 * pair per frame through the inherited Add and MapReferenceFrameToNtrip reading them back through
 * the shared Map instance. Its keys and their order match GlobalEpsgIdMap entry for entry, so
 * every frame has a name here and a code there.
 */
using System;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Transform
{
    /// <summary>
    /// Convert the Brimeto <see cref="ReferenceFrame"/> enum into the current NTRIP standard.
    /// </summary>
    public class ReferenceFrameMap : MappingTable<ReferenceFrameMap, ReferenceFrame, string>
    {
        /// <summary>
        /// To be overridden in inherited class. Default mapping table values should be filled within.
        /// </summary>
        protected override void Fill()
        {
            // Auto is stored as "AUTO" here too, so it passes through as that literal rather than
            // as a frame name.
            Add(ReferenceFrame.Auto, "AUTO");
            Add(ReferenceFrame.Itrf1988, "ITRF1988");
            Add(ReferenceFrame.Itrf1989, "ITRF1989");
            Add(ReferenceFrame.Itrf1990, "ITRF1990");
            Add(ReferenceFrame.Itrf1991, "ITRF1991");
            Add(ReferenceFrame.Itrf1992, "ITRF1992");
            Add(ReferenceFrame.Itrf1993, "ITRF1993");
            Add(ReferenceFrame.Itrf1994, "ITRF1994");
            Add(ReferenceFrame.Itrf1996, "ITRF1996");
            Add(ReferenceFrame.Itrf1997, "ITRF1997");
            Add(ReferenceFrame.Itrf2000, "ITRF2000");
            Add(ReferenceFrame.Itrf2005, "ITRF2005");
            Add(ReferenceFrame.Itrf2008, "ITRF2008");
            Add(ReferenceFrame.Nad83, "NAD83");
            Add(ReferenceFrame.Nad83Csrs, "NAD83-CSRS");
            Add(ReferenceFrame.Nad83Cors96, "NAD83-CORS96");
            Add(ReferenceFrame.Etrs89, "ETRS89");
            Add(ReferenceFrame.Etrf2000R05, "ETRF2000-R05");
            Add(ReferenceFrame.Gda94, "GDA94");
            Add(ReferenceFrame.Sirgas2000, "SIRGAS2000");
            Add(ReferenceFrame.Sirgas95, "SIRGAS95");
            Add(ReferenceFrame.SirgasCon, "SIRGAS-CON");
            Add(ReferenceFrame.Nad832011, "NAD83-2011");
            Add(ReferenceFrame.Nad83Ma11, "NAD83-MA11");
            Add(ReferenceFrame.Nad83Pa11, "NAD83-PA11");
            Add(ReferenceFrame.Rgf93v2, "RGF93v2");
            Add(ReferenceFrame.Cgcs2000, "CGCS2000");
            Add(ReferenceFrame.Nzgd2000, "NZGD2000");
            Add(ReferenceFrame.Jgd2000, "JGD2000");
            Add(ReferenceFrame.Posgar07, "POSGAR07");
            Add(ReferenceFrame.Rgaf09, "RGAF09");
            Add(ReferenceFrame.Rgfg95, "RGFG95");
            // The text keeps a hyphen between the two year parts, RGNC91-93, though the enum
            // member has none.
            Add(ReferenceFrame.Rgnc9193, "RGNC91-93");
            Add(ReferenceFrame.Rgr92, "RGR92");
            Add(ReferenceFrame.Rgtaaf07, "RGTAAF07");
            Add(ReferenceFrame.MagnaSirgas, "MAGNA-SIRGAS");
            Add(ReferenceFrame.Est97, "EST97");
            Add(ReferenceFrame.Itrf2014, "ITRF2014");
        }

        /// <summary>
        /// Returns the NTRIP name for reference, or null when the table holds no value for that
        /// key; for example, ReferenceFrame.Nad83Csrs yields "NAD83-CSRS".
        /// </summary>
        internal static string MapReferenceFrameToNtrip(ReferenceFrame reference)
        {
            string mappedValue = null;
            // Checking HasValueForKey first means a frame without an entry yields null instead of
            // going through MapKeyToValue.
            if (Map.HasValueForKey(reference))
            {
                mappedValue = Map.MapKeyToValue(reference);
            }
            return mappedValue;
        }
    }
}
