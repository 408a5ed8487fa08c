using System;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Event data of a change of the current step of a calibration.
    /// </summary>
    public class CalibrationStepChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationStepChangedEventArgs"/> class.
        /// </summary>
        /// <param name="step">The current step.</param>
        public CalibrationStepChangedEventArgs(ICalibrationStep step)
        {
            Step = step;
        }

        /// <summary>
        /// Gets the current step.
        /// </summary>
        public ICalibrationStep Step { get; private set; }
    }
}
