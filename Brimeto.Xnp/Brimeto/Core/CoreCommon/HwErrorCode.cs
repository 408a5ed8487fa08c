/*
 * Hardware error codes: zero means None, then failure, flash, RAM, I2C.
 */
namespace Brimeto.Core.CoreCommon
{
    internal enum HwErrorCode : byte
    {
        None = 0,
        Failed = 1,
        Flash = 2,
        Ram = 3,
        I2c = 4
    }
}
