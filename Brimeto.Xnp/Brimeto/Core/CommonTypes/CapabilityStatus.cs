namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    ///  Status for capabilities reported from the instrument.
    /// </summary>
    internal enum CapabilityStatus : byte
    {
        /// <summary>
        /// Zero marks a status that was never set or is not valid.
        /// </summary>
        InvalidValue = 0,
        Ok = 1,
        NotOk = 2,
        Na = 3,
    }
}
