using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// A set of observations of one epoch, looked up by their observation type.
    /// </summary>
    public interface IObservationContainer
    {
        /// <summary>
        /// Checks for the observation.
        /// </summary>
        /// <param name="observationType">The observation type.</param>
        /// <returns>The observation.</returns>
        bool HasObservation<TObservation>(ObservationType<TObservation> observationType) where TObservation : IObservation;

        /// <summary>
        /// Checks for the observation.
        /// </summary>
        /// <param name="observationType">The observation type.</param>
        /// <returns>The observation.</returns>
        bool HasObservation(ObservationType observationType);

        /// <summary>
        /// Returns the first entry added with a matching type; with none, Find yields null and the
        /// cast gives default.
        /// </summary>
        TObservation GetObservation<TObservation>(ObservationType<TObservation> observationType) where TObservation : IObservation;

        /// <summary>
        /// Gets the observations.
        /// </summary>
        /// <returns>The observations.</returns>
        IEnumerable<IObservation> GetObservations();
    }
}
