namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    /// <summary>
    /// Kinds of connection parameters known to the driver library.
    /// </summary>
    public enum ConnectionParameterTypeProxy
    {
        CPT_BluetoothSettings,
        CPT_InternalSettings,
        CPT_PinSettings,
        CPT_PukSettings,
        CPT_RadioSettings,
        CPT_SerialSettings,
        CPT_TCPIPSettings,
        CPT_USBSettings,
        CPT_WifiSettings,
    }
}
