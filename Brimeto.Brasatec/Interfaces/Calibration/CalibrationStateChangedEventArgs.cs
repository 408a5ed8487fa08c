using System;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// Event data of a change of the state or the progress of a calibration step.
    /// </summary>
    public class CalibrationStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="state">The state of the step.</param>
        /// <param name="progress">The progress of the step in percent.</param>
        public CalibrationStateChangedEventArgs(CalibrationState state, int progress)
        {
            State = state;
            Progress = progress;
        }

        /// <summary>
        /// Gets the state of the step.
        /// </summary>
        public CalibrationState State { get; private set; }

        /// <summary>
        /// Gets the progress of the step in percent.
        /// </summary>
        public int Progress { get; private set; }
    }
}
