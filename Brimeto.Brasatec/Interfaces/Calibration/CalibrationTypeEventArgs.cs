using System;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Event data of a change of the active calibration.
    /// </summary>
    public class CalibrationTypeEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationTypeEventArgs"/> class.
        /// </summary>
        /// <param name="calibrationType">The type of the active calibration.</param>
        public CalibrationTypeEventArgs(CalibrationType calibrationType)
        {
            CalibrationType = calibrationType;
        }

        /// <summary>
        /// Gets the type of the active calibration.
        /// </summary>
        public CalibrationType CalibrationType { get; private set; }
    }
}
