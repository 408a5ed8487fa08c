namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// Indicates the state of <see cref="Imaging.PanoramaState"/>
    /// </summary>
    public enum PanoramaStateProxy
    {
        /// <summary> the panorama process was finished </summary>
        Panorama_NotRunning,
        /// <summary> the panorama process is running </summary>
        Panorama_Running
    }
}
