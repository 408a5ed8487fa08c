using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of new datum grid residuals from RTCM messages.
    /// </summary>
    public class DatumRtcmGridResidualsEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatumRtcmGridResidualsEventArgs"/> class.
        /// </summary>
        /// <param name="datumRtcmGridResiduals">The grid residuals.</param>
        public DatumRtcmGridResidualsEventArgs(IDatumRtcmGridResiduals datumRtcmGridResiduals)
        {
            this.DatumRtcmGridResiduals = datumRtcmGridResiduals;
        }

        /// <summary>
        /// Gets the grid residuals.
        /// </summary>
        public IDatumRtcmGridResiduals DatumRtcmGridResiduals { get; private set; }
    }
}
