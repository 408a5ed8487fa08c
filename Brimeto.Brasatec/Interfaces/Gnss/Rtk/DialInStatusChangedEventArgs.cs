using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of a change of the dial-in status of a GSM modem.
    /// </summary>
    public class DialInStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DialInStatusChangedEventArgs"/> class.
        /// </summary>
        /// <param name="status">The new dial-in status.</param>
        public DialInStatusChangedEventArgs(GSMModemDialStatus status)
        {
            this.Status = status;
        }

        /// <summary>
        /// Gets the new dial-in status.
        /// </summary>
        public GSMModemDialStatus Status { get; private set; }
    }
}
