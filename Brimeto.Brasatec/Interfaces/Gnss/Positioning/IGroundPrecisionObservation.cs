namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// An observation of type <see cref="ObservationType.GroundPrecision"/>: the precision of the
    /// ground point.
    /// </summary>
    public interface IGroundPrecisionObservation : IPrecisionObservation
    {
    }
}
