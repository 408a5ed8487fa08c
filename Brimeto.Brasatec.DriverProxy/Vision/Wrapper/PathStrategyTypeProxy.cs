namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// Specifies the path strategy used by <see cref="Brimeto.Brasatec.Interfaces.Vision.IImagingPanorama.StartPanoramaAsync"/>
    /// </summary>
    public enum PathStrategyTypeProxy
    {
        /// <summary> For faster implementation, images are captured with less overlap. This operation mode requires image stitching to build the panorama </summary>
        PST_Speed,
        /// <summary> For higher accuracy, the camera zooms in, and images are captured with more overlap. This operation mode requires image stitching to build the panorama </summary>
        PST_Quality
    }
}
