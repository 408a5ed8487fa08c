namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.Coordinate"/>: the position.
    /// </summary>
    public interface ICoordinateObservation : IObservation
    {
        /// <summary>
        /// Gets the coordinates.
        /// </summary>
        Coordinates Coordinates { get; }
    }
}
