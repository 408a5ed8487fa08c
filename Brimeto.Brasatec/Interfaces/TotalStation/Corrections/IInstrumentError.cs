namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// The base interface of the instrument errors, <see cref="IBrasatecCorrectionValues.GetError{TInstrumentError}"/>.
    /// </summary>
    public interface IInstrumentError
    {
    }
}
