using System.Linq;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// Mode used to stream video from the drive to the device.
    /// </summary>
    public enum VideoStreamModeProxy
    {
        /// <summary> UDP protocol is used </summary>
        VSM_UDP,
        /// <summary> RTP protocol is used </summary>
        VSM_RTP
    }
}
