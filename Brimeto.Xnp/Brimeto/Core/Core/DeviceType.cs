namespace Brimeto.Core.Core
{
    /// <summary>
    /// Byte-sized; Supervisor takes the highest value, 255.
    /// </summary>
    internal enum DeviceType : byte
    {
        /// <summary>
        ///  MAIN device.
        /// </summary>
        Supervisor = 255,

        /// <summary>
        ///  Test devices.
        /// </summary>
        Test = 100
    }
}
