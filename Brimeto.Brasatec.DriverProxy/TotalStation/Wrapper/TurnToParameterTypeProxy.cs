namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Enumerates the types of parameters contained within the TurnToParameters structure.
    /// </summary>
    public enum TurnToParameterTypeProxy
    {
        /// <summary>
        /// Angle value.
        /// </summary>
        TTPT_Angle,

        /// <summary>
        /// Horizontal angle value.
        /// </summary>
        TTPT_HorizontalAngle,

        /// <summary>
        /// Vertical angle value.
        /// </summary>
        TTPT_VerticalAngle,
    }
}
