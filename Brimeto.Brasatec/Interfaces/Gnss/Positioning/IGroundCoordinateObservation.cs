namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.GroundCoordinate"/>: the position of the
    /// ground point below a tilted pole.
    /// </summary>
    public interface IGroundCoordinateObservation : ICoordinateObservation
    {
    }
}
