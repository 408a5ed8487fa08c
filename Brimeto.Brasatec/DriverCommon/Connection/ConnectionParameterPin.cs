namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using System;
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for PIN based connections.
    /// </summary>
    public class ConnectionParameterPin : IConnectionParameterPin
    {
        /// <summary>
        /// Null when built with the parameterless constructor; only the string constructor rejects
        /// null or empty values.
        /// </summary>
        private string pin;

        /// <inheritdoc/>
        public ConnectionParameterPin()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ConnectionParameterPin"/> class.
        ///     This sets the PIN to the value indicated by this parameter.
        /// </summary>
        public ConnectionParameterPin(string pin)
            : this()
        {
            if (pin == null)
            {
                throw new ArgumentNullException("pin");
            }

            // Only the exact empty string is rejected; whitespace-only PINs pass.
            if (pin == string.Empty)
            {
                throw new ArgumentException("PIN must not be an empty string.", "pin");
            }

            this.Pin = pin;
        }

        /// <inheritdoc/>
        public virtual string Pin
        {
            get
            {
                return this.pin;
            }

            set
            {
                // The setter does no checks, so null or empty can still be assigned after
                // construction.
                this.pin = value;
            }
        }

        /// <inheritdoc/>
        public ConnectionParameterType Type
        {
            get
            {
                return ConnectionParameterType.PIN;
            }
        }
    }
}
