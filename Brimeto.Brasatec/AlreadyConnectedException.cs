namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when a connect is asked of a sensor that is already connected.
    /// </summary>
    public class AlreadyConnectedException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlreadyConnectedException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public AlreadyConnectedException(string message)
            : base(message, 0)
        {
        }
    }
}
