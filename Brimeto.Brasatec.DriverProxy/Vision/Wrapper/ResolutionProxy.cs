namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// Specifies the resolution of the internal camera images.
    /// </summary>
    public enum ResolutionProxy
    {
        /// <summary> camera resolution 5 megapixels, image is resized to 2456x2058 pixels </summary>
        R_FiveMP,
        /// <summary> camera resolution 3.1 megapixels, image is resized to 2048x1536 pixels </summary>
        R_QXGA,
        /// <summary> camera resolution 0.78 megapixels, image is resized to 1024x768 pixels </summary>
        R_XGA,
        /// <summary> available only in video mode, camera resolution 0.78 megapixels, image is resized to 512x384 pixels </summary>
        R_XGA4TH,
        /// <summary> available only in video mode resolution, camera resolution 0.78 megapixels, image is resized to 256x194 pixels </summary>
        R_XGA16TH,
        /// <summary> available only in video mode, camera resolution 0.44 megapixels, image is resized to 752x480 pixels </summary>
        R_WVGA752x480,
        /// <summary> available only in video mode, camera resolution 0.44 megapixels, image is resized to 376x240 pixels </summary>
        R_WVGA4TH376x240,
        /// <summary> available only in video mode, camera resolution 0.44 megapixels, image is resized to 184x120 pixels </summary>
        R_WVGA16TH184x120,
        /// <summary> camera resolution 0.3 megapixels, image is resized to 640x480 pixels </summary>
        R_VGA,
        /// <summary> available only in video mode, camera resolution 0.078 megapixels, image is resized to 160x120 pixels </summary>
        R_QQVGA160x120,
        /// <summary> camera resolution 0.078 megapixels, image is resized to 320x240 pixels</summary>
        R_QVGA320x240
    }
}
