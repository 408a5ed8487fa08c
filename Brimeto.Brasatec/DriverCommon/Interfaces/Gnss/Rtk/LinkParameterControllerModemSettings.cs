using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The link over the modem of the controller.
    /// </summary>
    public class LinkParameterControllerModemSettings : ILinkParameter
    {
    }
}
