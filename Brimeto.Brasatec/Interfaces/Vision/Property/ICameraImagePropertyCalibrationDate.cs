using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The date of the last camera calibration.
    /// </summary>
    public interface ICameraImagePropertyCalibrationDate : IImagingProperty
    {
        /// <summary>
        /// Gets the calibration date.
        /// </summary>
        DateTime CalibrationDate { get; }
    }
}
