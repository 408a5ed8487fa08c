namespace Brimeto.Core.Error
{
    /// <summary>
    /// Zero means no timeout occurred.
    /// </summary>
    internal enum TimeoutCode : byte
    {
        None = 0,

        /// <summary>
        /// Accuracy not reached within time given.
        /// </summary>
        PositioningAccuracyNotReached = 1
    }
}
