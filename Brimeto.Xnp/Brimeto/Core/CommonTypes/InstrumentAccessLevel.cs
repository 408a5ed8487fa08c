namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    ///  Access levels on instrument.
    /// </summary>
    internal enum InstrumentAccessLevel : byte
    {
        /// <summary>
        /// Larger values grant more access; Locked at 0 grants none.
        /// </summary>
        Locked = 0,
        User = 1,
        Trace = 20,
        Service = 50,
        Device = 80,
        Admin = 100
    }
}
