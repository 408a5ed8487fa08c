using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Class definition for radio configuration the transparent protocol
    /// </summary>
    public class RadioConfigurationTransparent : RadioConfigurationPacificCrest, IRadioConfigurationTransparent
    {
        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="supportedSpeedRates">Supported air link speeds</param>
        /// <param name="speed">The speed the radio should use</param>
        /// <param name="supportedOutputPower">The list of supported output powers</param>
        /// <param name="outputPower">The output power to use</param>
        /// <param name="supportedSensitivityModes">The list of supported sensitives</param>
        /// <param name="sensitivity">The sensitivity to use</param>
        /// <param name="scramblerOn">Scrambler on or off</param>
        /// <param name="errorCorrectionOn">Error correction on or not</param>
        public RadioConfigurationTransparent(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn) : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity, scramblerOn, errorCorrectionOn, RadioProtocolType.TransparentTx900)
        {

        }
    }
}
