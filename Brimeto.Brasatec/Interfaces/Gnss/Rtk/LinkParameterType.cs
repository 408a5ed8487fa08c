namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The type of the link that carries the correction data. The values follow the receiver
    /// numbering.
    /// </summary>
    public enum LinkParameterType
    {
        /// <summary>
        /// The internet connection of the receiver.
        /// </summary>
        InternalInternet = 0,

        /// <summary>
        /// The internet connection of the controller.
        /// </summary>
        ControllerInternet = 1,

        /// <summary>
        /// The internal modem.
        /// </summary>
        InternalModem = 2,

        /// <summary>
        /// The modem of the controller.
        /// </summary>
        ControllerModem = 3,

        /// <summary>
        /// A modem reached over Bluetooth.
        /// </summary>
        BluetoothModem = 4,

        /// <summary>
        /// The internal radio.
        /// </summary>
        InternalRadio = 5,

        /// <summary>
        /// An external radio.
        /// </summary>
        ExternalRadio = 6,

        /// <summary>
        /// The internal Bluetooth.
        /// </summary>
        InternalBluetooth = 7,

        /// <summary>
        /// RTX corrections from satellites.
        /// </summary>
        RTXSatellite = 8,

        /// <summary>
        /// SBAS corrections from satellites.
        /// </summary>
        SBASSatellite = 9,

        /// <summary>
        /// A Wi-Fi modem.
        /// </summary>
        WiFiModem = 10
    }
}
