using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Class definition for radios using TrimMark2 protocol
    /// </summary>
    public class RadioConfigurationTrimMark2 : RadioConfigurationBrimeto, IRadioConfigurationTrimMark2
    {
        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="supportedSpeedRates">List of supported air link speeds</param>
        /// <param name="speed">The speed to use</param>
        /// <param name="supportedOutputPower">List of supported output power values</param>
        /// <param name="outputPower">The output power to use</param>
        public RadioConfigurationTrimMark2(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower) : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, RadioProtocolType.TrimMark2)
        {

        }
    }
}
