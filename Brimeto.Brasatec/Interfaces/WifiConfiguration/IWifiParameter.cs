namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// A Wi-Fi setting.
    /// </summary>
    public interface IWifiParameter
    {
        /// <summary>
        /// Gets the parameter type.
        /// </summary>
        WifiParameterType Type { get; }
    }
}
