namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// The TurningStateProxy contains the set of constants to track the "turning state" of a TotalStation when it has been commanded to rotate.
    /// </summary>
    public enum TurningStateProxy
    {
        /// <summary>
        /// The total station has just started to turn.
        /// </summary>
        TS_Starting,

        /// <summary>
        /// The total station has reached full turning speed.
        /// </summary>
        TS_Turning,

        /// <summary>
        /// The total station is stopping.
        /// </summary>
        TS_Stopping,

        /// <summary>
        /// The total station is not currently turning.
        /// </summary>
        TS_NotTurning,
    }
}
