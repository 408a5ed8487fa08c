namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when the instrument is already in use by another client.
    /// </summary>
    public class InstrumentInUseException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InstrumentInUseException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="errorCode">The error code, 0 where there is none.</param>
        public InstrumentInUseException(string message, int errorCode)
            : base(message, errorCode)
        {
        }
    }
}
