namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// A property of a camera or of a captured image.
    /// </summary>
    public interface IImagingProperty
    {
        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        ImagingPropertyType ImagingPropertyType { get; }
    }
}
