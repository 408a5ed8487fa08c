namespace Brimeto.Brasatec.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// How the antenna height was measured. The values follow the receiver numbering; values
    /// without a name are receiver specific methods.
    /// </summary>
    public enum MeasurementMethod
    {
        /// <summary>
        /// Measured to the bottom of the antenna mount.
        /// </summary>
        Measured_Hi = 1
    }
}
