namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// RTK survey features known to the native GNSS library.
    /// </summary>
    public enum RTKFeatureTypeProxy
    {
    RTKFeatureType_SBAS,
    RTKFeatureType_XFill,
    }
}
