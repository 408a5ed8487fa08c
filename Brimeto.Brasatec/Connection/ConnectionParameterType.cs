namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// The kind of a connection parameter. The CPT_ names are those of the native drivers; the
    /// other names are those of the managed parameter classes, aliases where they are the same
    /// parameter.
    /// </summary>
    public enum ConnectionParameterType
    {
        /// <summary>Bluetooth settings.</summary>
        CPT_BluetoothSettings,

        /// <summary>Internal settings.</summary>
        CPT_InternalSettings,

        /// <summary>PIN.</summary>
        CPT_PinSettings,

        /// <summary>PUK.</summary>
        CPT_PukSettings,

        /// <summary>Radio settings.</summary>
        CPT_RadioSettings,

        /// <summary>Serial settings.</summary>
        CPT_SerialSettings,

        /// <summary>TCP/IP settings.</summary>
        CPT_TCPIPSettings,

        /// <summary>USB settings.</summary>
        CPT_USBSettings,

        /// <summary>Wi-Fi settings.</summary>
        CPT_WifiSettings,

        /// <summary>Serial number of the instrument.</summary>
        SerialNumber,

        /// <summary>Diagnostic settings.</summary>
        Diagnostic,

        /// <summary>Android service settings.</summary>
        AndroidService,

        /// <summary>Baud rate.</summary>
        Baudrate,

        /// <summary>Time-out.</summary>
        Timeout,

        /// <summary>IP address.</summary>
        IpAddress2,

        /// <summary>Port number.</summary>
        PortNumber2,

        /// <summary>Same as <see cref="CPT_BluetoothSettings"/>.</summary>
        BluetoothSocket = CPT_BluetoothSettings,

        /// <summary>Same as <see cref="CPT_PinSettings"/>.</summary>
        Pin = CPT_PinSettings,

        /// <summary>Same as <see cref="CPT_PinSettings"/>.</summary>
        PIN = CPT_PinSettings,

        /// <summary>Same as <see cref="CPT_PukSettings"/>.</summary>
        Puk = CPT_PukSettings,

        /// <summary>Same as <see cref="CPT_PukSettings"/>.</summary>
        PUK = CPT_PukSettings,

        /// <summary>Same as <see cref="CPT_RadioSettings"/>.</summary>
        RadioCommonSettings = CPT_RadioSettings,

        /// <summary>Same as <see cref="CPT_SerialSettings"/>.</summary>
        Serial = CPT_SerialSettings,

        /// <summary>Same as <see cref="CPT_TCPIPSettings"/>.</summary>
        Ip = CPT_TCPIPSettings,

        /// <summary>Same as <see cref="CPT_USBSettings"/>.</summary>
        USB = CPT_USBSettings,

        /// <summary>Same as <see cref="CPT_WifiSettings"/>.</summary>
        Wifi = CPT_WifiSettings,

        /// <summary>Same as <see cref="CPT_WifiSettings"/>.</summary>
        WifiSettings = CPT_WifiSettings
    }
}
