namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Kinds of satellite mask parameters.
    /// </summary>
    public enum SatelliteMaskParameterTypeProxy
    {
    MinElevation,
    TrackBeiDou,
    TrackGalileo,
    TrackGLONASS,
    TrackGPS,
    TrackL2C,
    TrackL5,
    TrackQZSS,
    }
}
