using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when the sensor fails to do what was asked.
    /// </summary>
    public class SensorException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SensorException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public SensorException(string message)
            : base(message, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public SensorException(string message, Exception innerException)
            : base(message, 0, innerException)
        {
        }
    }
}
