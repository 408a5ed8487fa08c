namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The interface contains the precision explicitly related to the horizontal and vertical angles.
    /// </summary>
    public interface IDirectionalPrecisionObservation : IObservation
    {
        /// <summary>
        /// Gets the directional precision in radians.
        /// </summary>
        double DirectionalPrecision
        {
            // This is a single value in radians covering both the horizontal and the vertical
            // direction.
            get;
        }
    }
}
