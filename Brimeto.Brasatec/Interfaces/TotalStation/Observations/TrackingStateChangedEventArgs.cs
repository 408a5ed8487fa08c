using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Event argument for <see cref="IBrasatecTracking.TrackingStateChangedEvent"/>.
    /// </summary>
    public class TrackingStateChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// The state is set once through the constructor, so every handler sees the same value.
        /// </summary>
        private TrackingState _trackingState;

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackingStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="state">
        /// The state.
        /// </param>
        public TrackingStateChangedEventArgs(TrackingState state)
        {
            // No validation is applied, so any TrackingState value is accepted.
            TrackingState = state;
        }

        #region Public Properties

        /// <summary>
        /// Gets the TrackingState.
        /// </summary>
        public TrackingState TrackingState
        {
            // The private setter keeps the state read-only for subscribers.
            get { return _trackingState; }
            private set { _trackingState = value; }
        }
        #endregion
    }
}
