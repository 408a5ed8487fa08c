using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The SBAS feature, which falls back to SBAS corrections.
    /// </summary>
    public class RtkFeatureSBAS : IRtkFeature
    {
    }
}
