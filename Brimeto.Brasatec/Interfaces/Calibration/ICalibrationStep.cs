using System;

namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// A step of a calibration. A step waits for <see cref="Confirm"/> before it runs.
    /// </summary>
    public interface ICalibrationStep
    {
        /// <summary>
        /// Event raised when the state and / or the progress of the step changed.
        /// </summary>
        event EventHandler<CalibrationStateChangedEventArgs> StateChanged;

        /// <summary>
        /// Gets the state of the step.
        /// </summary>
        CalibrationState State { get; }

        /// <summary>
        /// Gets the type of the step (automatic, manual or result retrieval).
        /// </summary>
        CalibrationStepType Type { get; }

        /// <summary>
        /// Confirms the execution of the step.
        /// </summary>
        void Confirm();

        /// <summary>
        /// Cancels the execution of the step.
        /// </summary>
        void Cancel();
    }
}
