using System;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// A capture holding the imaging properties valid at the time of capture.
    /// </summary>
    public interface IImagePropertyCapture : ICapture
    {
        /// <summary>
        /// Gets the time of the capture in UTC.
        /// </summary>
        DateTime TimeStamp { get; }

        /// <summary>
        /// Checks if the capture holds a property of a type.
        /// </summary>
        bool HasProperty(ImagingPropertyType type);

        /// <summary>
        /// Checks if the capture holds a property of a type.
        /// </summary>
        bool HasProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : IImagingProperty;

        /// <summary>
        /// Gets the property of a type, or <c>null</c> if the capture holds none.
        /// </summary>
        IImagingProperty GetProperty(ImagingPropertyType type);

        /// <summary>
        /// Gets the property of a type, or <c>null</c> if the capture holds none.
        /// </summary>
        TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type) where TImagingProperty : class, IImagingProperty;
    }
}
