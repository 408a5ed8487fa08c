using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The link over an external radio connected to a serial port of the receiver.
    /// </summary>
    public class LinkParameterExternalRadioSettings : ILinkParameter
    {
        /// <summary>
        /// Scans for the radio channels in use with the given serial port settings.
        /// </summary>
        private readonly Func<int, int, int, int, Parity, IEnumerable<IRadioChannel>> scanForChannels;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkParameterExternalRadioSettings"/>
        /// class.
        /// </summary>
        /// <param name="scanForChannels">Scans for the radio channels in use with the given serial port settings.</param>
        public LinkParameterExternalRadioSettings(Func<int, int, int, int, Parity, IEnumerable<IRadioChannel>> scanForChannels)
        {
            this.scanForChannels = scanForChannels;
        }
    }
}
