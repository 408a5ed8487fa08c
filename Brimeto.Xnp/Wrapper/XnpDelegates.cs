using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>Connection state of a client.</summary>
    internal enum XnpConnectionState
    {
        NotDefined,
        Disconnected,
        LinkDown,
        Connected
    }

    /// <summary>Returns the unlock code for the lock code (seed) of an access level.</summary>
    internal delegate uint AccessLevelCallback(InstrumentAccessLevel accessLevel, uint seed);

    /// <summary>Returns the PIN or PUK to try; null or empty skips the unlock.</summary>
    internal delegate string PinPukCallback(PinPukStatus status, byte remainingAttempts);

    internal delegate void XnpConnectionEventHandler(object sender, XnpConnectionInfo connectionInfo);

    /// <summary>Any message from a device, with the device address.</summary>
    internal delegate void XnpDeviceEventHandler(uint deviceAddress, FiHeader header, DeviceFuncBase data);

    /// <summary>An event for one device handler.</summary>
    internal delegate void XnpFiEventHandler(object sender, FiHeader header, IEventData data);

    /// <summary>True when the event is one of those waited for.</summary>
    internal delegate bool EventValidationDelegate(object sender, FiHeader header, IEventData data);

    /// <summary>Called with each new event count while waiting; resetTimer restarts the timeout.</summary>
    internal delegate void EventReceivedCallback(int count, IEventData data, out bool resetTimer);

    internal delegate void XnpNetworkEventHandler(object sender, Network_Event networkEvent);

    internal delegate void XnpServerEventHandler(object sender, Server_Event serverEvent);

    internal delegate void XnpStateChangeEventHandler(object sender, StateChange_Event stateChangeEvent);

    internal delegate void XnpSessionEventHandler(object sender, Session_Event sessionEvent);

    internal delegate void XnpDeviceStateChangeEventHandler(object sender, DeviceStateChange_Event deviceStateChangeEvent);
}
