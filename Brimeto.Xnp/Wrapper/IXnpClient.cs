using System.Reflection;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Result of a request: status, and the error details when it is not Ok.
    /// </summary>
    internal interface IRequestInfo
    {
        bool IsOk { get; }

        RequestStatus Status { get; }

        GenericError ErrorInfo { get; }
    }

    /// <summary>
    /// Requests and events to one device (actor type, address) the client is registered to.
    /// </summary>
    internal interface IXnpDeviceHandler
    {
        string Name { get; }

        byte ActorType { get; }

        ushort Address { get; }

        uint SerialNumber { get; }

        /// <summary>Raised for each event from the device.</summary>
        event XnpFiEventHandler FiEvent;

        byte GetNextHandleId();

        IRequestInfo SendRequest<TResponse>(IRequestData requestData, out TResponse responseData)
            where TResponse : class, IResponseData;

        IRequestInfo SendRequest<TResponse>(byte handleId, IRequestData requestData, out TResponse responseData)
            where TResponse : class, IResponseData;

        IRequestInfo SendEvent(IEventData eventData);

        IRequestInfo WaitForEvent(byte handleId, int timeout, out IEventData eventData);

        IRequestInfo WaitForFiEvent<TEvent>(int timeout, out TEvent eventData);

        IRequestInfo SendRequestAndWaitForFiEvent<TResponse, TEvent>(IRequestData requestData, int timeoutMs, out TResponse responseData, out TEvent receivedEvent)
            where TResponse : class, IResponseData
            where TEvent : DeviceEvent;
    }

    /// <summary>
    /// The supervisor device: registration, access level, state and device handlers.
    /// </summary>
    internal interface IXnpSupervisorDeviceHandler : IXnpDeviceHandler
    {
        event XnpServerEventHandler ServerEvent;

        IRequestInfo GetDeviceInfo(out GetDeviceInfo_Response responseData);

        IRequestInfo GetSessionInfo(out SessionInfo sessionInfo);

        IRequestInfo RegisterClientToDevice(byte deviceActorType, ushort deviceAddress, uint deviceSerialNumber, out IXnpDeviceHandler deviceHandler);

        IRequestInfo RegisterClientToDevice<TDeviceHandler>(byte deviceActorType, ushort deviceAddress, uint deviceSerialNumber, out TDeviceHandler deviceHandler)
            where TDeviceHandler : class, IXnpDeviceHandler, new();

        IRequestInfo UnregisterClientFromDevice(IXnpDeviceHandler deviceHandler);

        IRequestInfo SetState(StateId targetState);

        IRequestInfo GetUnlockAccessCode(InstrumentAccessLevel accessLevel, out uint code);

        IRequestInfo UnlockAccessLevel(InstrumentAccessLevel accessLevel, uint key);

        IRequestInfo UnlockPinPuk(PinPukCallback pinPukCallback);
    }

    /// <summary>
    /// A client on a link to an instrument.
    /// </summary>
    internal interface IXnpClientBase
    {
        string Name { get; }

        ushort Address { get; }

        IXnpSupervisorDeviceHandler SupervisorHandler { get; }
    }

    /// <summary>
    /// A client working in a session.
    /// </summary>
    internal interface IXnpClient : IXnpClientBase
    {
        IRequestInfo JoinSession(uint sessionId, uint sessionTimeout);
    }

    /// <summary>
    /// A client that asks the supervisor for its devices.
    /// </summary>
    internal interface IXnpClientUser : IXnpClientBase
    {
    }

    /// <summary>
    /// What device handlers use of their client.
    /// </summary>
    internal interface IXnpClientInternal
    {
        event XnpDeviceEventHandler DeviceEvent;

        IRequestInfo SendRequest(IRequestData requestData, int handle, uint deviceAddress, out IResponseData responseData);

        IRequestInfo SendEvent(IEventData eventData, int handle, uint deviceAddress);

        IRequestInfo SetupConnectionToDevice(uint deviceAddress);

        IRequestInfo RemoveConnectionToDevice(uint deviceAddress);
    }

    internal interface IXnpClientDebug
    {
    }

    internal interface IXnpClientProtocolHandler
    {
        void LoadAssembly(Assembly assembly);
    }

    internal interface IXnpClientTest
    {
    }
}
