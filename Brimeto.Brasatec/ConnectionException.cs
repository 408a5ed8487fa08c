namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when the connection to the instrument fails.
    /// </summary>
    public class ConnectionException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="errorCode">The error code, 0 where there is none.</param>
        public ConnectionException(string message, int errorCode)
            : base(message, errorCode)
        {
        }
    }
}
