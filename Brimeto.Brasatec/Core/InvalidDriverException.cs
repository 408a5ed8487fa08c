using System;

namespace Brimeto.Brasatec.Core
{
    /// <summary>
    /// Thrown by the driver management when a driver assembly or driver type cannot be used.
    /// </summary>
    public class InvalidDriverException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDriverException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public InvalidDriverException(string message)
            : base(message, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidDriverException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public InvalidDriverException(string message, Exception innerException)
            : base(message, 0, innerException)
        {
        }
    }
}
