namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Radio protocols known to the native GNSS library.
    /// </summary>
    public enum RadioProtocolTypeProxy
    {
    }
}
