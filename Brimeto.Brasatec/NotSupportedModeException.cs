namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when the sensor does not support the requested mode.
    /// </summary>
    public class NotSupportedModeException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotSupportedModeException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public NotSupportedModeException(string message)
            : base(message, 0)
        {
        }
    }
}
