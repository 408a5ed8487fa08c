using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The configuration of a Pacific Crest radio protocol.
    /// </summary>
    public interface IRadioConfigurationPacificCrest : IRadioConfigurationBrimeto
    {
        /// <summary>
        /// Lists the sensitivities that are supported
        /// </summary>
        /// <returns>List of sensitivities</returns>
        IEnumerable<RadioSensitivityMode> ListSupportedSensitivityModes();

        /// <summary>
        /// Checks if a sensitivity is supported
        /// </summary>
        /// <param name="sensitivity">Sensitivity to check</param>
        /// <returns>True if sensitivity supported, else false</returns>
        bool IsSupported(RadioSensitivityMode sensitivity);

        /// <summary>
        /// Gets or sets the radio's sensitivity
        /// </summary>
        RadioSensitivityMode Sensitivity { get; set; }

        /// <summary>
        /// Gets or sets if the scrambler is to be used
        /// </summary>
        bool ScramblerOn { get; set; }

        /// <summary>
        /// Gets or sets if error correction is to be used
        /// </summary>
        bool ErrorCorrectionOn { get; set; }
    }
}
