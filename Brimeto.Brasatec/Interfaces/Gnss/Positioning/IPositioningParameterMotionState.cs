namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The motion state parameter of the positioning.
    /// </summary>
    public interface IPositioningParameterMotionState : IPositioningParameter
    {
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        MotionState State { get; set; }
    }
}
