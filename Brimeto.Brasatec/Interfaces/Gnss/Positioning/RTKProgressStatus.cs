namespace Brimeto.Brasatec.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The progress of the RTK engine.
    /// </summary>
    public enum RTKProgressStatus
    {
    }
}
