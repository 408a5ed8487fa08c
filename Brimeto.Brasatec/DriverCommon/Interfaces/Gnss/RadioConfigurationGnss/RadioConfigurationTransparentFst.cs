using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Class definition for Radio interface for transparent FST radios
    /// </summary>
    public class RadioConfigurationTransparentFst : RadioConfigurationPacificCrest, IRadioConfigurationTransparentFST
    {
        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="supportedSpeedRates">List of supported air link speeds</param>
        /// <param name="speed">Type of speed to use</param>
        /// <param name="supportedOutputPower">The list of supported output powers</param>
        /// <param name="outputPower">The output power to use</param>
        /// <param name="supportedSensitivityModes">List of sensitives supported</param>
        /// <param name="sensitivity">The sensitivity to use</param>
        /// <param name="scramblerOn">Turn scrambler on or not</param>
        /// <param name="errorCorrectionOn">Turn on error correction or not</param>
        public RadioConfigurationTransparentFst(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn) : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity, scramblerOn, errorCorrectionOn, RadioProtocolType.TransparentFST)
        {

        }
    }
}
