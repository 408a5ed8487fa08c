namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Connection types known to the driver library.
    /// </summary>
    public enum ConnectionTypeProxy
    {
        /// <summary>
        /// The seventeen members are numbered 0 to 16 by position. Keeping the alphabetical order
        /// when adding one renumbers every later member.
        /// </summary>
        CT_BLUETOOTH,
        CT_BLUETOOTHRADIO,
        CT_INTERNAL,
        CT_INTERNAL_BLUETOOTHRADIO,
        CT_INTERNAL_BLUETOOTHRADIOBASE,
        CT_INTERNAL_BLUETOOTHSOCKET,
        CT_INTERNAL_DEVICESERVER,
        CT_INTERNAL_RADIO,
        CT_INTERNAL_RADIOBASE,
        CT_INTERNAL_SERIAL,
        CT_INTERNAL_SERIALVIAIP,
        CT_INTERNAL_TCPIP,
        CT_INTERNAL_USB,
        CT_ONBOARD_SERIAL,
        CT_TCPIP,
        CT_USB,
        CT_WIFI,
    }
}
