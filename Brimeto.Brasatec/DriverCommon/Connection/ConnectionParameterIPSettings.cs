/*
 * Plain holder of a host name, port and communicator for an IP connection; the setters store
 * values without checks, so an empty host or an out-of-range port is kept as given. Every member
 * is virtual, and the Wi-Fi settings derive from this class and override Type.
 */
namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using System;
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for the WIFI connection parameter.
    /// </summary>
    public class ConnectionParameterIPSettings : IConnectionParameterIPSettings
    {
        private string host;
        private int port;
        private ICommunicator communicator;
        
        /// <inheritdoc/>
        public virtual string Host
        {
            get
            {
                return this.host;
            }

            set
            {
                this.host = value;
            }
        }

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

        public virtual ConnectionParameterType Type
        {
            get
            {
                // Reports Ip here; derived classes override this to tag their own connection kind.
                return ConnectionParameterType.Ip;
            }
        }
    }
}
