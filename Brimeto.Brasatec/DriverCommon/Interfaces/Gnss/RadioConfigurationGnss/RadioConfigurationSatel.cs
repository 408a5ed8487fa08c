using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Class definition for radio configuration using Satel radio
    /// </summary>
    public class RadioConfigurationSatel : RadioConfigurationPacificCrest, IRadioConfigurationSatel
    {
        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="supportedSpeedRates">List of supported air link speeds</param>
        /// <param name="speed">The speed the radio must use</param>
        /// <param name="supportedOutputPower">The list of supported output powers</param>
        /// <param name="outputPower">The output power used by the radio</param>
        /// <param name="supportedSensitivityModes">List the supported sensitivities</param>
        /// <param name="sensitivity">The sensitivity to set</param>
        /// <param name="scramblerOn">If scrambler should be on or off</param>
        /// <param name="errorCorrectionOn">if error correction should be on</param>
        public RadioConfigurationSatel(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn) : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity, scramblerOn, errorCorrectionOn, RadioProtocolType.SatelBrimeto)
        {

        }
    }
}
