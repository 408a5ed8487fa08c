namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper
{
    /// <summary>
    /// Represents the increment step
    /// </summary>
    public enum ZoomTypeProxy
    {
        /// <summary> divides the screen space in thirds </summary>
        ZT_Incremental,
        /// <summary> divides the screen space in blocks of 0.1 </summary>
        ZT_Variable,
    }
}
