using System;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Event argument for <see cref="IBrasatecMeasurement.SearchObservationsEvent"/>.
    /// </summary>
    public class SearchObservationsEventArgs : System.EventArgs
    {
        #region Private Fields

        /// <summary>
        /// Readonly, so the observation cannot be replaced after construction.
        /// </summary>
        private readonly IObservationContainer _observation;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchObservationsEventArgs"/> class.
        /// </summary>
        /// <param name="observation">
        /// The observation.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// When parameter <c>observation</c> is null.
        /// </exception>
        public SearchObservationsEventArgs(IObservationContainer observation)
        {
            // Guarantees GetObservation never returns null.
            if (observation == null) throw new ArgumentNullException("observation");
            _observation = observation;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Gets the observation that has been measured.
        /// </summary>
        /// <returns>
        /// The observation that has been measured
        /// </returns>
        public IObservationContainer GetObservation()
        {
            // Returns the same instance to every caller; this class makes no copy.
            return _observation;
        }
        #endregion
    }
}
