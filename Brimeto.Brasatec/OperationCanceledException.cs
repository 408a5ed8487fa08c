namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when a sensor operation was canceled.
    /// </summary>
    public class OperationCanceledException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationCanceledException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public OperationCanceledException(string message)
            : base(message, 0)
        {
        }
    }
}
