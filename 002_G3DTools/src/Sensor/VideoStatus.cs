namespace G3DTools.Sensor
{
    /// <summary>
    /// Holds one reading of the camera video settings. The values are stored exactly as passed in,
    /// without conversion.
    /// </summary>
    public class VideoStatus
    {
        public int ZoomLevel { get; private set; }
        public int Sharpness { get; private set; }
        public int Brightness { get; private set; }
        public int WhiteBalance { get; private set; }
        public VideoStatus(int z, int s, int b, int w)
        {
            ZoomLevel = z;
            Sharpness = s;
            Brightness = b;
            WhiteBalance = w;
        }
    }
}
