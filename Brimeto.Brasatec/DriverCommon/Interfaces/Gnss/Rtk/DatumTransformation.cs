using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Base of the datum transformations that the positioning interfaces apply to their
    /// observations before raising them.
    /// </summary>
    public abstract class DatumTransformation
    {
        /// <summary>
        /// Set once <see cref="Initialize"/> has run for the first position.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Works out the transformation for the given position. Called once, with the first
        /// position that passes through <see cref="TransformObservations"/>.
        /// </summary>
        /// <param name="coordinates">The first position.</param>
        protected abstract void Initialize(Coordinates coordinates);

        /// <summary>
        /// Transforms the observations of one epoch.
        /// </summary>
        /// <param name="observationContainer">The observations.</param>
        /// <returns>The transformed observations.</returns>
        protected abstract IObservationContainer Transform(IObservationContainer observationContainer);

        /// <summary>
        /// Transforms the observations of one epoch. The first observations that hold a position
        /// initialize the transformation.
        /// </summary>
        /// <param name="sender">The interface that raises the observations.</param>
        /// <param name="observationContainer">The observations.</param>
        /// <returns>The transformed observations.</returns>
        public IObservationContainer TransformObservations(object sender, IObservationContainer observationContainer)
        {
            if (!this.initialized && observationContainer.HasObservation<ICoordinateObservation>(ObservationType.Coordinate))
            {
                this.Initialize(observationContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates);
                this.initialized = true;
            }

            return this.Transform(observationContainer);
        }
    }
}
