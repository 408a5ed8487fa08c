using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Event argument for <see cref="IBrasatecMeasurement.MeasurementStateChangedEvent"/>.
    /// </summary>
    public class MeasurementStateChangedEventArgs : System.EventArgs
    {
        private MeasurementState _measurementState;

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="measurementstate">
        /// The measurementstate.
        /// </param>
        public MeasurementStateChangedEventArgs(MeasurementState measurementstate)
        {
            // The state is fixed at construction. No check is made, so any MeasurementState value
            // is accepted.
            MeasurementState = measurementstate;
        }

        #region Public Properties

        /// <summary>
        /// Gets the MeasurementState.
        /// </summary>
        public MeasurementState MeasurementState
        {
            // There is only a private setter, so handlers cannot change the state seen by later
            // handlers.
            get { return _measurementState; }
            private set { _measurementState = value; }
        }
        #endregion
    }
}
