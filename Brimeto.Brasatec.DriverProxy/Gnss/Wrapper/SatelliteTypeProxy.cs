namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Satellite systems known to the native GNSS library.
    /// </summary>
    public enum SatelliteTypeProxy
    {
    BEIDOU,
    GALILEO,
    GLONASS,
    GPS,
    OMNISTAR,
    QZSS,
    SBAS,
    }
}
