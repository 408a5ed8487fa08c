namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{
    /// <summary>
    /// Faces of the instrument.
    /// </summary>
    public enum InstrumentFaceProxy
    {
        IF_Face1,
        IF_Face2,
    }
}
