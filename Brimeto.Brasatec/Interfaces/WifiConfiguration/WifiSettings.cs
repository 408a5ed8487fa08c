using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// A set of Wi-Fi settings; a setting left out keeps its value on the sensor.
    /// </summary>
    public class WifiSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WifiSettings"/> class.
        /// </summary>
        public WifiSettings()
        {
            Parameters = new List<IWifiParameter>();
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        public ICollection<IWifiParameter> Parameters { get; private set; }
    }
}
