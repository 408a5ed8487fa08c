namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The error status of the RTK engine.
    /// </summary>
    public enum RTKErrorStatus
    {
        /// <summary>
        /// No base station data is received.
        /// </summary>
        NoBaseStation,

        /// <summary>
        /// The radio link is down.
        /// </summary>
        RadioLinkDown,

        /// <summary>
        /// Base and rover data are not synchronized.
        /// </summary>
        DataNotSynced,

        /// <summary>
        /// Fewer than five satellites are tracked.
        /// </summary>
        LessThan5SVs,

        /// <summary>
        /// L2 measurements are insufficient.
        /// </summary>
        InsufficientL2Measurement,

        /// <summary>
        /// Waiting for L2 data of the base.
        /// </summary>
        WaitingForL2BaseData,

        /// <summary>
        /// Waiting for L2 satellites at the rover.
        /// </summary>
        WaitingForL2SVsAtRover,

        /// <summary>
        /// The averaging time is too short.
        /// </summary>
        InsufficientAveraging,

        /// <summary>
        /// The RMS exceeds its limit.
        /// </summary>
        RMSExceedsLimit,

        /// <summary>
        /// The signals at the reference station are weak.
        /// </summary>
        LowRefStationSVSignalStrength,

        /// <summary>
        /// The signals at the rover are weak.
        /// </summary>
        LowRoverSVSignalStrength,

        /// <summary>
        /// A new base station was detected.
        /// </summary>
        NewBaseStationDetectedWait,

        /// <summary>
        /// RTK cannot initialize.
        /// </summary>
        RTKUnableToInitialize,

        /// <summary>
        /// No RTX offshore service.
        /// </summary>
        NoRTXOffshore
    }
}
