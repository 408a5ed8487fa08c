namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// The interface contains the optical collimation error of the telescope.
    /// </summary>
    public interface IOpticalCollimationError
        : ICollimationError
    {
    }
}
