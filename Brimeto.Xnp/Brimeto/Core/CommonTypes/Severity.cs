namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    ///  severity types
    /// </summary>
    internal enum Severity : byte
    {
        /// <summary>
        /// Severity starts at 1, so zero is not a valid value.
        /// </summary>
        Info = 0x01,
        Warning = 0x02,
        Error = 0x03
    }
}
