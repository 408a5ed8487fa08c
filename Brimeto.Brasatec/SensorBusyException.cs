using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Thrown when the sensor is busy with another operation.
    /// </summary>
    public class SensorBusyException : BrasatecException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SensorBusyException"/> class.
        /// </summary>
        public SensorBusyException()
            : base("The sensor is busy.", 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorBusyException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public SensorBusyException(string message)
            : base(message, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorBusyException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that caused this one.</param>
        public SensorBusyException(string message, Exception innerException)
            : base(message, 0, innerException)
        {
        }
    }
}
