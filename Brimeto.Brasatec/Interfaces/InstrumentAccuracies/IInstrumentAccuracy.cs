namespace Brimeto.Brasatec.Interfaces.InstrumentAccuracies
{
    /// <summary>
    /// The accuracies the maker states for an instrument; the sensor-specific interfaces (for
    /// example IInstrumentAccuracyTotalStation) hold the values.
    /// </summary>
    public interface IInstrumentAccuracy
    {
    }
}
