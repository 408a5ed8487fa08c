namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The name of the Wi-Fi network.
    /// </summary>
    public interface IWifiParameterSSID : IWifiParameter
    {
        /// <summary>
        /// Gets or sets the network name.
        /// </summary>
        string SSID { get; set; }
    }
}
