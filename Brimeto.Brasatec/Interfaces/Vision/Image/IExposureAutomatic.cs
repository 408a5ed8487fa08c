namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// Automatic exposure.
    /// </summary>
    public interface IExposureAutomatic : IExposure
    {
    }
}
