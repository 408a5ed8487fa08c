using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The event data of new positioning observations.
    /// </summary>
    public class PositioningObservationEventArgs : EventArgs
    {
        /// <summary>
        /// The observations of the event.
        /// </summary>
        private readonly IObservationContainer observations;

        /// <summary>
        /// Initializes a new instance of the <see cref="PositioningObservationEventArgs"/> class.
        /// </summary>
        /// <param name="observations">The observations.</param>
        public PositioningObservationEventArgs(IObservationContainer observations)
        {
            this.observations = observations;
        }

        /// <summary>
        /// Gets the observations.
        /// </summary>
        /// <returns>The observations.</returns>
        public IObservationContainer GetObservations()
        {
            return this.observations;
        }
    }
}
