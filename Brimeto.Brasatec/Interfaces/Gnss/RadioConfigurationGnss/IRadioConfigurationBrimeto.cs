using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of a Brimeto radio protocol with speed and output power.
    /// </summary>
    public interface IRadioConfigurationBrimeto : IRadioConfigurationGnss
    {
        /// <summary>
        /// Lists the supported speeds
        /// </summary>
        /// <returns>The list of supported air link speeds</returns>
        IEnumerable<int> ListSupportedSpeedRates();

        /// <summary>
        /// Checks if a air link speed is supported
        /// </summary>
        /// <param name="speed">Speed to check</param>
        /// <returns>True if speed is supported, false if not</returns>
        bool IsSupported(int speed);

        /// <summary>
        /// Gets or sets the current Air Link Speed
        /// </summary>
        int Speed { get; set; }

        /// <summary>
        /// Lists the supported output powers
        /// </summary>
        /// <returns>The list of supported output powers</returns>
        IEnumerable<double> ListSupportedOutputPowerModes();

        /// <summary>
        /// Checks if an output power is supported
        /// </summary>
        /// <param name="outputPower">Output power to check</param>
        /// <returns>True if power is supported, else false</returns>
        bool IsSupported(double outputPower);

        /// <summary>
        /// Gets or sets the current Output Power
        /// </summary>
        double OutputPower { get; set; }
    }
}
