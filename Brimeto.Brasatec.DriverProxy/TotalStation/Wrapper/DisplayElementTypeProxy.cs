namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Kinds of elements shown on the instrument display.
    /// </summary>
    public enum DisplayElementTypeProxy
    {
        DET_Bitmap,
        DET_Text,
    }
}
