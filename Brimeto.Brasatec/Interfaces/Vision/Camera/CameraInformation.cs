/*
 * Identifies a camera; Default is the first member and has the value zero.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    public enum CameraInformation
    {
        Default,
        Tele,
        Measure,
        Overview,
        Panorama,
        Plummet
    }
}
