namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Initialization states of an RTX survey as the native GNSS library reports them.
    /// </summary>
    public enum RTXInitializationStateProxy
    {
    }
}
