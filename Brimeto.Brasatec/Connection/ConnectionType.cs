namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// The kind of link a sensor is connected over. The CT_ names are those of the native drivers;
    /// the other names are the managed drivers' names, some of them aliases of the same link.
    /// </summary>
    public enum ConnectionType
    {
        /// <summary>Bluetooth.</summary>
        CT_BLUETOOTH,

        /// <summary>Bluetooth radio.</summary>
        CT_BLUETOOTHRADIO,

        /// <summary>Internal link.</summary>
        CT_INTERNAL,

        /// <summary>Internal Bluetooth socket.</summary>
        CT_INTERNAL_BLUETOOTHSOCKET,

        /// <summary>Internal Bluetooth radio.</summary>
        CT_INTERNAL_BLUETOOTHRADIO,

        /// <summary>Internal Bluetooth radio base.</summary>
        CT_INTERNAL_BLUETOOTHRADIOBASE,

        /// <summary>Internal serial port.</summary>
        CT_INTERNAL_SERIAL,

        /// <summary>Internal serial over IP.</summary>
        CT_INTERNAL_SERIALVIAIP,

        /// <summary>Internal radio.</summary>
        CT_INTERNAL_RADIO,

        /// <summary>Internal radio base.</summary>
        CT_INTERNAL_RADIOBASE,

        /// <summary>Internal TCP/IP.</summary>
        CT_INTERNAL_TCPIP,

        /// <summary>Internal USB.</summary>
        CT_INTERNAL_USB,

        /// <summary>Internal device server.</summary>
        CT_INTERNAL_DEVICESERVER,

        /// <summary>Serial port on board the instrument.</summary>
        CT_ONBOARD_SERIAL,

        /// <summary>TCP/IP.</summary>
        CT_TCPIP,

        /// <summary>Wi-Fi.</summary>
        CT_WIFI,

        /// <summary>USB.</summary>
        CT_USB,

        /// <summary>Serial port.</summary>
        Serial,

        /// <summary>Radio.</summary>
        Radio,

        /// <summary>Same as <see cref="Serial"/>: a direct serial link.</summary>
        SerialDirect = Serial,

        /// <summary>Same as <see cref="CT_TCPIP"/>.</summary>
        Tcp = CT_TCPIP,

        /// <summary>Same as <see cref="CT_TCPIP"/>: the network link of the application, with IP settings.</summary>
        NetworkUDP = CT_TCPIP,

        /// <summary>Same as <see cref="CT_WIFI"/>: TCP over Wi-Fi.</summary>
        WifiTcp = CT_WIFI
    }
}
