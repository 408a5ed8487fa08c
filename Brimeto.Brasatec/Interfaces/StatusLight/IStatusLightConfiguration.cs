using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.StatusLight
{
    /// <summary>
    /// The configuration of one light of the sensor.
    /// </summary>
    public interface IStatusLightConfiguration
    {
        /// <summary>
        /// Gets the light type.
        /// </summary>
        StatusLightType LightType { get; }

        /// <summary>
        /// Gets or sets the state of the light.
        /// </summary>
        StatusLightState LightState { get; set; }

        /// <summary>
        /// Gets or sets the brightness in percent (0 to 100).
        /// </summary>
        int Brightness { get; set; }

        /// <summary>
        /// Lists the states the light supports.
        /// </summary>
        /// <returns>The supported states.</returns>
        IEnumerable<StatusLightState> ListSupportedStatusLightStates();

        /// <summary>
        /// Determines whether the light supports the state.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <returns><c>true</c> if supported; otherwise, <c>false</c>.</returns>
        bool IsSupported(StatusLightState state);
    }
}
