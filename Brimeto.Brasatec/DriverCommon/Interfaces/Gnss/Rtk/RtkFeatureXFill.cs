using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The xFill feature, which bridges correction outages.
    /// </summary>
    public class RtkFeatureXFill : IRtkFeature
    {
    }
}
