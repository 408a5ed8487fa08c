using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The link that receives RTX corrections from satellites.
    /// </summary>
    public class LinkParameterRTXSatelliteSettings : ILinkParameter
    {
    }
}
