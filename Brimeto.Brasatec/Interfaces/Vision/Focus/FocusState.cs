namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    /// <summary>
    /// This enum contains the focus states.
    /// </summary>
    public enum FocusState
    {
        /// <summary>
        /// The camera is not focusing.
        /// </summary>
        Ready,

        /// <summary>
        /// The camera is focusing.
        /// </summary>
        Focusing,
    }
}
