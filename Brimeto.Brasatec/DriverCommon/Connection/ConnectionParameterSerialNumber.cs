namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using System;
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for serial number based connection.
    /// </summary>
    public class ConnectionParameterSerialNumber : IConnectionParameterSerialNumber
    {
        /// <summary>
        /// Null when built with the parameterless constructor; only the string constructor rejects
        /// null or empty values.
        /// </summary>
        private string serialNumber;

        /// <inheritdoc/>
        public ConnectionParameterSerialNumber()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ConnectionParameterSerialNumber"/> class.
        ///     This sets the Serial number to the value indicated by this parameter.
        /// </summary>
        public ConnectionParameterSerialNumber(string serialNumber)
            : this()
        {
            if (serialNumber == null)
            {
                throw new ArgumentNullException("serialNumber");
            }

            // Only the exact empty string is rejected; whitespace-only serial numbers pass.
            if (serialNumber == string.Empty)
            {
                throw new ArgumentException("Serial Number must not be an empty string.", "serialNumber");
            }

            this.SerialNumber = serialNumber;
        }

        /// <inheritdoc/>
        public virtual string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }

            set
            {
                // The setter does no checks, so null or empty can still be assigned after
                // construction.
                this.serialNumber = value;
            }
        }

        /// <inheritdoc/>
        public ConnectionParameterType Type
        {
            get
            {
                return ConnectionParameterType.SerialNumber;
            }
        }
    }
}
