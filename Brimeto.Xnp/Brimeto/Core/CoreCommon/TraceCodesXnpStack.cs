/*
 * Low-level XNP stack error trace codes, numbered 1 to 5 consecutively.
 */
namespace Brimeto.Core.CoreCommon
{
    internal enum TraceCodesXnpStack : uint
    {
        //// Low Level Error codes
        WrongAddress = 1,
        WrongCounter = 2,
        WrongCheckSum = 3,
        WrongDataLenght = 4,
        WrongMessageType = 5
    }
}
