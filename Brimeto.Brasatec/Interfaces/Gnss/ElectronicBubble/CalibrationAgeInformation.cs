using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// The age of the calibration of the electronic bubble.
    /// </summary>
    public class CalibrationAgeInformation
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationAgeInformation"/> class.
        /// </summary>
        /// <param name="lastCalibration">The time of the last calibration.</param>
        /// <param name="calibrationAgeLimit">The age limit of the calibration.</param>
        public CalibrationAgeInformation(DateTime lastCalibration, int calibrationAgeLimit)
        {
            this.LastCalibration = lastCalibration;
            this.CalibrationAgeLimit = calibrationAgeLimit;
        }

        /// <summary>
        /// Gets the time of the last calibration.
        /// </summary>
        public DateTime LastCalibration { get; private set; }

        /// <summary>
        /// Gets the age limit of the calibration.
        /// </summary>
        public int CalibrationAgeLimit { get; private set; }
    }
}
