namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// This enum is used to identify the <see cref="ICaptureParameter"/> object of a camera feature.
    /// </summary>
    public enum CaptureParameterType
    {
        /// <summary>
        /// Identifies <see cref="ICaptureParameterBrightness"/>.
        /// </summary>
        Brightness,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterBrightnessReferenceWindow"/>.
        /// </summary>
        BrightnessReferenceWindow,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterDynamicRange"/>.
        /// </summary>
        DynamicRange,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterFrame"/>.
        /// </summary>
        Frame,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterFrameRateMaximum"/>.
        /// </summary>
        FrameRateMaximum,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterImageFormat"/>.
        /// </summary>
        ImageFormat,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterImageResolution"/>.
        /// </summary>
        ImageResolution,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterOpticalZoom"/>.
        /// </summary>
        OpticalZoom,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterPanoramaExposureMode"/>.
        /// </summary>
        PanoramaExposureMode,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterPanoramaOverlap"/>.
        /// </summary>
        PanoramaOverlap,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterPanoramaResolution"/>.
        /// </summary>
        PanoramaResolution,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterSharpness"/>.
        /// </summary>
        Sharpness,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterVideoDigitalZoom"/>.
        /// </summary>
        VideoDigitalZoom,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterVideoQuality"/>.
        /// </summary>
        VideoQuality,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterVideoResolution"/>.
        /// </summary>
        VideoResolution,

        /// <summary>
        /// Identifies <see cref="ICaptureParameterWhiteBalance"/>.
        /// </summary>
        WhiteBalance,
    }
}
