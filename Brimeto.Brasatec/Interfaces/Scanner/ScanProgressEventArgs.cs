using System;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The event data of the progress of a scan.
    /// </summary>
    public class ScanProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ScanProgressEventArgs"/> class.
        /// </summary>
        /// <param name="scanEstimate">The estimate of the scan.</param>
        /// <param name="percentage">The part of the scan done, from 0 to 1.</param>
        public ScanProgressEventArgs(IScanEstimate scanEstimate, double percentage)
        {
            this.ScanEstimate = scanEstimate;
            this.Percentage = percentage;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanProgressEventArgs"/> class. Without an
        /// estimate.
        /// </summary>
        /// <param name="percentage">The part of the scan done, from 0 to 1.</param>
        public ScanProgressEventArgs(double percentage)
        {
            this.Percentage = percentage;
        }

        /// <summary>
        /// Gets the estimate of the scan, or <c>null</c>.
        /// </summary>
        public IScanEstimate ScanEstimate { get; private set; }

        /// <summary>
        /// Gets the part of the scan done, from 0 to 1.
        /// </summary>
        public double Percentage { get; private set; }
    }
}
