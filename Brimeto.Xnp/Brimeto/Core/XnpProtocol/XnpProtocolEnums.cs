namespace Brimeto.Core.XnpProtocol
{
    /// <summary>
    /// Status of a response. Ok is the first value, so a default status is Ok; names that mean
    /// the same outcome share a value.
    /// </summary>
    internal enum RequestStatus : byte
    {
        Ok = 0, OK = 0, Success = 0, CommandSuccessful = 0,
        Failed = 1, Error = 1,
        Busy = 2, InstrumentBusy = 2,
        Aborted = 3, Canceled = 3,
        Timeout = 4,
        ProtocolError = 5,
        HardwareError = 6,
        RuntimeError = 7,
        PermanentHardwareError = 8,
        CriticialExepctionError = 9,
        ClientSoftwareError = 10,
        CapabilityError = 11,
        FunctionError = 12,
        LinkDown = 13,
        XnpClientError = 14,
        IllegalParams = 15,
        TimeoutRecievingEvent = 16,
        RequestSentError = 17,
        ReservedHandleIdUsed = 18,
        DeviceNotPresent = 19,
        SystemError = 20,
        Unknown = 21,
        Failed_RequestCurrentlyNotPossible = 22,
        Failed_FileTransferUnknownError = 23
    }

    /// <summary>
    /// Kind of message an FiHeader introduces.
    /// </summary>
    internal enum FiMessageType : byte
    {
        None = 0,
        Request = 1,
        Response = 2,
        DeviceEvent = 3,
        ClientEvent = 4
    }

    /// <summary>
    /// Kind of package behind an XnpHeader.
    /// </summary>
    internal enum PackageType : byte
    {
        Xnp = 1
    }

    /// <summary>
    /// Package id of a router message.
    /// </summary>
    internal enum RouterPackageId : byte
    {
        None = 0
    }
}
