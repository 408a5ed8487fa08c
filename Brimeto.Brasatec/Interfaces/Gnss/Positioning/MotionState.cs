namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The motion state of the receiver used by the positioning engine.
    /// </summary>
    public enum MotionState
    {
        /// <summary>
        /// The receiver moves.
        /// </summary>
        Moving
    }
}
