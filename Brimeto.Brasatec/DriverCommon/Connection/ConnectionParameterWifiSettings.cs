namespace Brimeto.Brasatec.DriverCommon.Connection
{
    using Brimeto.Brasatec.Connection;

    /// <summary>
    ///     A connection parameter class for communication over Wi-Fi.
    /// </summary>
    public class ConnectionParameterWifiSettings : ConnectionParameterIPSettings, IConnectionParameterWifiSettings
    {
        /// <inheritdoc/>
        public override ConnectionParameterType Type
        {
            // Inherits host, port and communicator from the IP settings and only changes the
            // reported type.
            get
            {
                return ConnectionParameterType.Wifi;
            }
        }
    }
}
