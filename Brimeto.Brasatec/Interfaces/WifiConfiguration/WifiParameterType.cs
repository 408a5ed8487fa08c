namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// Identifies a kind of Wi-Fi setting. The instances are static keys, compared by reference.
    /// </summary>
    public class WifiParameterType
    {
        /// <summary>
        /// The network name (<see cref="IWifiParameterSSID"/>).
        /// </summary>
        public static readonly WifiParameterType<IWifiParameterSSID> SSID = new WifiParameterType<IWifiParameterSSID>("SSID");

        /// <summary>
        /// The encryption (<see cref="IWifiParameterEncryption"/>).
        /// </summary>
        public static readonly WifiParameterType<IWifiParameterEncryption> Encryption = new WifiParameterType<IWifiParameterEncryption>("Encryption");

        /// <summary>
        /// The channel (<see cref="IWifiParameterChannel"/>).
        /// </summary>
        public static readonly WifiParameterType<IWifiParameterChannel> Channel = new WifiParameterType<IWifiParameterChannel>("Channel");

        /// <summary>
        /// The name of the parameter type.
        /// </summary>
        private readonly string name;

        /// <summary>
        /// Initializes a new instance of the <see cref="WifiParameterType"/> class.
        /// </summary>
        /// <param name="name">The name of the parameter type.</param>
        protected WifiParameterType(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Returns the name of the parameter type.
        /// </summary>
        /// <returns>The name.</returns>
        public override string ToString()
        {
            return name;
        }
    }
}
