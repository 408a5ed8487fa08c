using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Class defition for the TrimTalk450S HW radios
    /// </summary>
    public class RadioConfigurationTT450S_HW : RadioConfigurationBrimeto, IRadioConfigurationTT450S_HW
    {
        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="supportedSpeedRates">List of supported air link speeds</param>
        /// <param name="speed">The speed to use</param>
        /// <param name="supportedOutputPower">List of supported output powers</param>
        /// <param name="outputPower">The output power to use</param>
        public RadioConfigurationTT450S_HW(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower) 
            : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, RadioProtocolType.TrimTalk450sHardware)
        {

        }
    }
}
