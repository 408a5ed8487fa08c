using System;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Event data of <see cref="ISensor.ErrorOccurred"/>.
    /// </summary>
    public class SensorErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SensorErrorEventArgs"/> class.
        /// </summary>
        /// <param name="sensor">The sensor that reports the error.</param>
        /// <param name="exception">The error.</param>
        public SensorErrorEventArgs(ISensor sensor, Exception exception)
        {
            this.Sensor = sensor;
            this.Exception = exception;
        }

        /// <summary>
        /// Gets the sensor that reports the error.
        /// </summary>
        public ISensor Sensor { get; private set; }

        /// <summary>
        /// Gets the error.
        /// </summary>
        public Exception Exception { get; private set; }
    }
}
