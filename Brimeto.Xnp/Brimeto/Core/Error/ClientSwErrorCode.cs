/*
 * Client software error codes: zero means None, then consecutive values 1 to 5.
 */
namespace Brimeto.Core.Error
{
    internal enum ClientSwErrorCode : byte
    {
        None = 0,
        UnspecifiedError = 1,
        InvalidParameter = 2,
        NotImplemented = 3,
        Exception = 4,
        OutOfMemory = 5
    }
}
