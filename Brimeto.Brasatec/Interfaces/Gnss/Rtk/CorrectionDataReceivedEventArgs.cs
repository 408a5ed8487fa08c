using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of received correction data.
    /// </summary>
    public class CorrectionDataReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionDataReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="bytes">The number of bytes received.</param>
        public CorrectionDataReceivedEventArgs(uint bytes)
        {
            this.Bytes = bytes;
        }

        /// <summary>
        /// Gets the number of bytes received.
        /// </summary>
        public uint Bytes { get; private set; }
    }
}
