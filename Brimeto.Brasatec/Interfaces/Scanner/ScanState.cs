namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// The state of a scan.
    /// </summary>
    public enum ScanState
    {
        /// <summary>
        /// No scan runs.
        /// </summary>
        NotScanning,

        /// <summary>
        /// A scan starts.
        /// </summary>
        Starting,

        /// <summary>
        /// A scan runs.
        /// </summary>
        Scanning,

        /// <summary>
        /// The scan is being suspended.
        /// </summary>
        Suspending,

        /// <summary>
        /// The scan is suspended.
        /// </summary>
        Suspended,

        /// <summary>
        /// The scan is being resumed.
        /// </summary>
        Resuming,

        /// <summary>
        /// The scan is being stopped.
        /// </summary>
        Stopping,

        /// <summary>
        /// The scan was stopped.
        /// </summary>
        Stopped,

        /// <summary>
        /// The scan has delivered data and waits for its end to be confirmed.
        /// </summary>
        WaitingForStopConfirmation,

        /// <summary>
        /// The scan ended with an error.
        /// </summary>
        Error,

        /// <summary>
        /// A stop of the scan is requested.
        /// </summary>
        ScanningStopRequired,

        /// <summary>Same as <see cref="NotScanning"/>.</summary>
        NoScanning = NotScanning,

        /// <summary>Same as <see cref="Starting"/>.</summary>
        ScanningStartRequired = Starting,

        /// <summary>Same as <see cref="Suspending"/>.</summary>
        ScanningSuspendRequired = Suspending,

        /// <summary>Same as <see cref="Suspended"/>.</summary>
        ScanningSuspended = Suspended,

        /// <summary>Same as <see cref="Stopping"/>.</summary>
        ScanningStopping = Stopping
    }
}
