namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// Marks an imaging property that describes the camera itself rather than one image.
    /// </summary>
    public interface ICameraProperty
    {
    }
}
