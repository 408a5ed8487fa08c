namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    ///  Types of available capabilities on instrument.
    /// </summary>
    internal enum CapabilityType : uint
    {
        /// <summary>
        /// Zero means no type is assigned.
        /// </summary>
        None = 0,
        Functional = 1,
        Hardware = 2,
        Option = 3,
        Device = 4,        
        Internal = 5,
        Main = 6,
        Actual = 7,
    }
}
