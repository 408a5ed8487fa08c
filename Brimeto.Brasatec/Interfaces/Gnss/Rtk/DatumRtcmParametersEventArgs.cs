using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of new datum transformation parameters from RTCM messages.
    /// </summary>
    public class DatumRtcmParametersEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatumRtcmParametersEventArgs"/> class.
        /// </summary>
        /// <param name="datumRtcmParameters">The transformation parameters.</param>
        public DatumRtcmParametersEventArgs(IDatumRtcmParameters datumRtcmParameters)
        {
            this.DatumRtcmParameters = datumRtcmParameters;
        }

        /// <summary>
        /// Gets the transformation parameters.
        /// </summary>
        public IDatumRtcmParameters DatumRtcmParameters { get; private set; }
    }
}
