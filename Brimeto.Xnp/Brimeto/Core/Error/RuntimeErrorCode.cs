/*
 * Runtime error codes as bytes: zero means None, then consecutive values 1 to 8.
 */
namespace Brimeto.Core.Error
{
    internal enum RuntimeErrorCode : byte
    {
        None = 0,
        ParameterOutOfRange = 1,
        NotImplemented = 2,
        OutOfMemory = 3,
        UnknownException = 4,
        LostAngle = 5,
        NoConnection = 6,
        ServiceLogFull = 7,
        OneWireReadFailed = 8,
    }
}
