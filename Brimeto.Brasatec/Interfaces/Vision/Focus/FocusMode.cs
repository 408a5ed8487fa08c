namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    /// <summary>
    /// This enum contains the focus modes.
    /// </summary>
    public enum FocusMode
    {
        /// <summary>
        /// The camera focuses automatically on the target.
        /// </summary>
        Pinpoint,

        /// <summary>
        /// The camera focuses on a set stepper position or distance.
        /// </summary>
        Predefined,
    }
}
