namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The serial number of the camera.
    /// </summary>
    public interface ICameraImagePropertySerialNumber : IImagingProperty
    {
        /// <summary>
        /// Gets the serial number.
        /// </summary>
        string SerialNumber { get; }
    }
}
