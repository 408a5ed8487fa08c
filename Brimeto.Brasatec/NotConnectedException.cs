namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when a call needs a connected sensor and the sensor is not connected.
    /// </summary>
    public class NotConnectedException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotConnectedException"/> class.
        /// </summary>
        public NotConnectedException()
            : base("The sensor is not connected.", 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotConnectedException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public NotConnectedException(string message)
            : base(message, 0)
        {
        }
    }
}
