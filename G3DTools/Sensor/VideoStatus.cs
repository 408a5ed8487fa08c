/*
 * Read-only snapshot of four video settings: zoom level, sharpness, brightness and white balance,
 * each set once through the constructor.
 */
namespace G3DTools.Sensor
{
    public class VideoStatus
    {
        public int ZoomLevel { get; private set; }
        public int Sharpness { get; private set; }
        public int Brightness { get; private set; }
        public int WhiteBalance { get; private set; }
        public VideoStatus(int zoomLevel, int sharpness, int brightness, int whiteBalance)
        {
            ZoomLevel = zoomLevel;
            Sharpness = sharpness;
            Brightness = brightness;
            WhiteBalance = whiteBalance;
        }
    }
}
