using System;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The event data of a change of the scan state.
    /// </summary>
    public class ScanStateChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanStateChangeEventArgs"/> class.
        /// </summary>
        /// <param name="scanState">The new state.</param>
        public ScanStateChangeEventArgs(ScanState scanState)
        {
            this.ScanState = scanState;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public ScanState ScanState { get; private set; }
    }
}
