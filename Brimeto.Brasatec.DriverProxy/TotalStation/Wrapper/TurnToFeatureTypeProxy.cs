namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Enumerates the different TurnTo features supported by specific instruments.
    /// </summary>
    public enum TurnToFeatureTypeProxy
    {
        /// <summary>
        /// Feature that supports turning the instrument a specific number of degrees.
        /// </summary>
        TTFT_Speed,

        /// <summary>
        /// Feature that supports turning the instrument a specific number of degrees at a specific speed used for horizontal movement and a separate speed for vertical movement.
        /// </summary>
        TTFT_DualSpeed,

        /// <summary>
        /// Feature that supports turning the instrument a specific number of degrees at a specific speed for both horizontal and vertical movement as well as the ability to specify the focus.
        /// </summary>
        TTFT_ServoFocus,
    }
}
