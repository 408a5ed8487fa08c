namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The type of a positioning parameter.
    /// </summary>
    public enum PositioningParameterType
    {
        /// <summary>
        /// The motion state parameter.
        /// </summary>
        MotionState,

        /// <summary>
        /// The position rate parameter.
        /// </summary>
        PositionRate
    }
}
