namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Enumerates the TurnTo operation completion reasons.
    /// </summary>
    public enum TurnToStateProxy
    {
        /// <summary>
        /// The instrument is currently turning as the result of a call to TurnTo method.
        /// </summary>
        TTS_Turning,

        /// <summary>
        /// The instrument is not currently turning in response to a TurnTo method call.
        /// </summary>
        TTS_NotTurning,
    }
}
