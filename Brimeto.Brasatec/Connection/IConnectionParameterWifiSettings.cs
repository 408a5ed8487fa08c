namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Connection parameter of an IP link over Wi-Fi.
    /// </summary>
    public interface IConnectionParameterWifiSettings : IConnectionParameterIPSettings
    {
    }
}
