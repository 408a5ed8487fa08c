using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The link over the internet connection of the receiver.
    /// </summary>
    public class LinkParameterInternalInternetSettings : ILinkParameter
    {
    }
}
