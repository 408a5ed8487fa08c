namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when the sensor or its firmware does not support the operation.
    /// </summary>
    public class OperationNotSupportedException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationNotSupportedException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public OperationNotSupportedException(string message)
            : base(message, 0)
        {
        }
    }
}
