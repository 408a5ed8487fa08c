namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The base interface of all observations held by an <see cref="IObservationContainer"/>.
    /// </summary>
    public interface IObservation
    {
    }
}
