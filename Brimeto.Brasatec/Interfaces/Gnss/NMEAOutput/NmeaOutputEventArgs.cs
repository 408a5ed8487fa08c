using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// The event data of NMEA output sent to the controller.
    /// </summary>
    public class NmeaOutputEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NmeaOutputEventArgs"/> class.
        /// </summary>
        /// <param name="output">The NMEA output.</param>
        public NmeaOutputEventArgs(string output)
        {
            this.Output = output;
        }

        /// <summary>
        /// Gets the NMEA output.
        /// </summary>
        public string Output { get; private set; }
    }
}
