using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The user identification sent to the correction service.
    /// </summary>
    public class RtkFeatureUserIdentification : IRtkFeature
    {
    }
}
