/*
 * Byte error codes returned at the protocol level, with zero meaning None. They run consecutively
 * from 1 to 32, except that no member has value 9, so a raw 9 casts to an unnamed value whose
 * ToString gives just the number.
 */
namespace Brimeto.Core.Error
{
    internal enum ProtocolErrorCode : byte
    {
        None = 0,
        Failed = 1,
        Timeout = 2,
        Checksum = 3,
        AccessDenied = 4,
        UnknownInterface = 5,
        UnknownFunction = 6,
        FunctionNotSupported = 7,
        ParameterNotSupported = 8,
        ParameterOutOfRange = 10,
        InvalidParameterCombination = 11,
        DeviceNotRegistered = 12,
        DeviceAlreadyRegistered = 13,
        RegistrationAborted = 14,
        ActorNotRegistered = 15,
        WrongCounter = 16,
        ResponseUnpackFailed = 17,
        UnknownMessageType = 18,
        InvalidDataOffset = 19,
        StateNotSupported = 20,
        IllegalStateChange = 21,
        UpdatingInstrumentLocked = 22,
        SessionAlreadyCreated = 23,
        SessionDoesNotExist = 24,
        InstrumentAccessLocked = 25,
        InvalidUnlockKey = 26,
        InvalidPukCode = 27,
        InstrumentPinPukLocked = 28,
        /// <summary>
        /// Codes 29 to 32 cover checks on the lowest allowed firmware version.
        /// </summary>
        LowestAllowedFwVersionFailure = 29,
        LowestAllowedFwVersionTagIsEmpty = 30,
        LowestAllowedFwVersionLowerThanCurrent = 31,
        LowestAllowedFwVersionTagNotAllowed = 32
    }
}
