using System;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Event argument for <see cref="IBrasatecTracking.TrackingObservationsEvent"/>.
    /// </summary>
    public class TrackingObservationsEventArgs : System.EventArgs
    {
        #region Private Fields

        private readonly IObservationContainer _measurement;
        private readonly InvalidTrackingObservationsException _e;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackingObservationsEventArgs"/> class.
        /// </summary>
        /// <param name="measurement">
        /// The measurement.
        /// </param>
        /// <param name="exception">InvalidTrackingObservationsException if observations are invalid, null if observations are valid</param>
        public TrackingObservationsEventArgs(IObservationContainer measurement, InvalidTrackingObservationsException exception)
        {
            // Measurement is required even when exception is set, so an instance always holds a
            // measurement.
            if (measurement == null) throw new ArgumentNullException("Measurement");
            _measurement = measurement;
            // A null exception means the observations are valid.
            _e = exception;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Gets the measurement.
        /// </summary>
        /// <returns>
        /// The measurement.
        /// </returns>
        public IObservationContainer GetMeasurement()
        {
            // When an exception was given, every call rethrows that same stored instance, so each
            // throw resets its stack trace.
            if (_e != null) throw _e;
            return _measurement;
        }
        #endregion
    }
}
