namespace Brimeto.Brasatec.Interfaces.Calibration
{
    /// <summary>
    /// The state of a calibration step. The native drivers and the managed steps name the same
    /// six states differently; each other name is an alias of one of the six.
    /// </summary>
    public enum CalibrationState
    {
        /// <summary>
        /// The step has not been started.
        /// </summary>
        NotStarted = 0,

        /// <summary>
        /// The step prepares the sensor.
        /// </summary>
        Preparing = 1,

        /// <summary>
        /// The step waits for the confirmation of the operator.
        /// </summary>
        WaitingForInput = 2,

        /// <summary>
        /// The step runs.
        /// </summary>
        Running = 3,

        /// <summary>
        /// The step has finished successfully.
        /// </summary>
        Succeeded = 4,

        /// <summary>
        /// The step has been cancelled or has failed.
        /// </summary>
        Cancelled = 5,

        /// <summary>Same as <see cref="NotStarted"/>.</summary>
        Idle = NotStarted,

        /// <summary>Same as <see cref="Preparing"/>.</summary>
        Prepare = Preparing,

        /// <summary>Same as <see cref="WaitingForInput"/>.</summary>
        WaitForConfirm = WaitingForInput,

        /// <summary>Same as <see cref="Succeeded"/>.</summary>
        Completed = Succeeded,

        /// <summary>Same as <see cref="Succeeded"/>.</summary>
        Finished = Succeeded,

        /// <summary>Same as <see cref="Succeeded"/>.</summary>
        Successful = Succeeded,

        /// <summary>Same as <see cref="Cancelled"/>.</summary>
        Canceled = Cancelled,

        /// <summary>Same as <see cref="Cancelled"/>.</summary>
        Unsuccessful = Cancelled
    }
}
