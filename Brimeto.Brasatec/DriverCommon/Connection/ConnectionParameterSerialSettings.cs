namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for communication over serial with an external device connected via RS-232 compliant serial connection.
    /// </summary>
    public class ConnectionParameterSerialSettings : IConnectionParameterSerialSettings
    {
        /// <summary>
        /// The port number is stored as given with no range check; it defaults to zero.
        /// </summary>
        private int port;
        /// <summary>
        /// The communicator is held by reference and may stay null until a caller assigns it.
        /// </summary>
        private ICommunicator communicator;
        
        /// <inheritdoc/>
        public virtual int Port
        {
            get
            {
                return this.port;
            }

            set
            {
                this.port = value;
            }
        }

        /// <inheritdoc/>
        public virtual ICommunicator Communicator
        {
            get
            {
                return this.communicator;
            }

            set
            {
                this.communicator = value;
            }
        }

        /// <inheritdoc/>
        public ConnectionParameterType Type
        {
            get
            {
                return ConnectionParameterType.Serial;
            }
        }
    }
}
