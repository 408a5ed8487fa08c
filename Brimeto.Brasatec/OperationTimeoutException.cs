namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when a sensor operation timed out.
    /// </summary>
    public class OperationTimeoutException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationTimeoutException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public OperationTimeoutException(string message)
            : base(message, 0)
        {
        }
    }
}
