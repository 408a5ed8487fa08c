using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Class definition for radio configuration using the protocol from Pacific Crest
    /// </summary>
    public class RadioConfigurationPacificCrest : RadioConfigurationBrimeto, IRadioConfigurationPacificCrest
    {
        /// <summary>
        /// This holds the caller's sequence as given and does not copy it. Later changes to that
        /// collection show up in ListSupportedSensitivityModes and IsSupported.
        /// </summary>
        private readonly IEnumerable<RadioSensitivityMode> _supportedSensitivityModes;
        private RadioSensitivityMode _sensitivity;
        private bool _scramblerOn;
        private bool _errorCorrectionOn;

        /// <summary>
        /// Initializes the class
        /// </summary>
        /// <param name="supportedSpeedRates">Supported air link speeds</param>
        /// <param name="speed">What speed to use</param>
        /// <param name="supportedOutputPower">The list of supported output powers</param>
        /// <param name="outputPower">The output power to use</param>
        /// <param name="supportedSensitivityModes">Supported sensitivies</param>
        /// <param name="sensitivity">How sensitive to be</param>
        /// <param name="scramblerOn">Scrambler on or not</param>
        /// <param name="errorCorrectionOn">Error correction on or not</param>
        public RadioConfigurationPacificCrest(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn) : this(supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity, scramblerOn, errorCorrectionOn, RadioProtocolType.TransparentTx900)
        {

        }

        /// <summary>
        /// Internal so that only subclasses in this assembly can pick a different protocol. The
        /// public constructor always passes TransparentTx900.
        /// </summary>
        internal RadioConfigurationPacificCrest(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn, RadioProtocolType protocol) : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, protocol)
        {
            _supportedSensitivityModes = supportedSensitivityModes;
            // The initial values are stored without checking them against the supported lists, so
            // a mode that is not in the list is accepted.
            Sensitivity = sensitivity;
            ScramblerOn = scramblerOn;
            ErrorCorrectionOn = errorCorrectionOn;


        }

        #region IRadioConfigurationSensitivity Members

        /// <summary>
        /// Lists the sensitivities that are supported
        /// </summary>
        /// <returns>List of sensitivities</returns>
        public IEnumerable<RadioSensitivityMode> ListSupportedSensitivityModes()
        {
            return _supportedSensitivityModes;
        }

        /// <summary>
        /// Checks if a sensitivity is supported
        /// </summary>
        /// <param name="sensitivity">Sensitivity to check</param>
        /// <returns>True if sensitivity supported, else false</returns>
        public bool IsSupported(RadioSensitivityMode sensitivity)
        {
            // Linq Contains walks the stored sequence on every call. A null list throws
            // ArgumentNullException, and an empty list makes every mode unsupported.
            return _supportedSensitivityModes.Contains(sensitivity);
        }

        /// <summary>
        /// Gets or sets the radio's sensitivity
        /// </summary>
        public RadioSensitivityMode Sensitivity
        {
            get { return _sensitivity; }
            // The setter does no validation. Callers should check IsSupported before assigning if
            // the radio must stay within its supported modes.
            set { _sensitivity = value; }
        }

        #endregion

        #region IRadioConfigurationScrambler Members

        /// <summary>
        /// Gets or sets if the scrambler is to be used
        /// </summary>
        public bool ScramblerOn
        {
            get { return _scramblerOn; }
            set { _scramblerOn = value; }
        }

        #endregion

        #region IRadioConfigurationForwardErrorCorrection Members

        /// <summary>
        /// Gets or sets if error correction is to be used
        /// </summary>
        public bool ErrorCorrectionOn
        {
            get { return _errorCorrectionOn; }
            set { _errorCorrectionOn = value; }
        }

        #endregion
    }
}
