using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Base of the errors the drivers and interfaces throw. Carries the error code of the
    /// instrument or driver, 0 where there is none.
    /// </summary>
    public class BrasatecException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrasatecException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="errorCode">The error code, 0 where there is none.</param>
        public BrasatecException(string message, int errorCode)
            : base(message)
        {
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrasatecException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="errorCode">The error code, 0 where there is none.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public BrasatecException(string message, int errorCode, Exception innerException)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
        }

        /// <summary>
        /// Gets the error code of the instrument or driver, 0 where there is none.
        /// </summary>
        public int ErrorCode { get; private set; }
    }
}
