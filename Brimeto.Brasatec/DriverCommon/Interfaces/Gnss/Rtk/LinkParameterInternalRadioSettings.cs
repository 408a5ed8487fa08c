using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The link over the internal radio of the receiver.
    /// </summary>
    public class LinkParameterInternalRadioSettings : ILinkParameter
    {
        /// <summary>
        /// Scans for the radio channels in use.
        /// </summary>
        private readonly Func<IEnumerable<IRadioChannel>> scanForChannels;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkParameterInternalRadioSettings"/>
        /// class.
        /// </summary>
        /// <param name="scanForChannels">Scans for the radio channels in use.</param>
        public LinkParameterInternalRadioSettings(Func<IEnumerable<IRadioChannel>> scanForChannels)
        {
            this.scanForChannels = scanForChannels;
        }
    }
}
