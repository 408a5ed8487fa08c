namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// A point of a plate boundary: <see cref="Longitude"/> and <see cref="Latitude"/>, both in
    /// units of <see cref="TectonicsConstants.RadiansPerDegree"/> radians.
    /// </summary>
    internal class BoundaryPoint
    {
        internal double Longitude;
        internal double Latitude;
    }
}
