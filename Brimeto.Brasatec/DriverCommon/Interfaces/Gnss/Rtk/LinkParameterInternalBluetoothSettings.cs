using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The link over the internal Bluetooth of the receiver.
    /// </summary>
    public class LinkParameterInternalBluetoothSettings : ILinkParameter
    {
    }
}
