using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of a change of the connection status of an IP correction source.
    /// </summary>
    public class NtripConnectionStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NtripConnectionStatusChangedEventArgs"/>
        /// class.
        /// </summary>
        /// <param name="status">The new connection status.</param>
        public NtripConnectionStatusChangedEventArgs(GPRSNtripStartStatus status)
        {
            this.Status = status;
        }

        /// <summary>
        /// Gets the new connection status.
        /// </summary>
        public GPRSNtripStartStatus Status { get; private set; }
    }
}
