namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Kind of a function object.
    /// </summary>
    enum CalrivoFIMessageType
    {
        None,
        Event
    }

    /// <summary>Marks a request message.</summary>
    interface IRequestData { }

    /// <summary>Marks a response message.</summary>
    interface IResponseData { }

    /// <summary>Marks an event message.</summary>
    interface IEventData { }

    /// <summary>
    /// A message of a protocol interface, found by interface id and function id.
    /// </summary>
    abstract class DeviceFuncBase : TrblSerializeRoot
    {
        public virtual byte Func_Id { get { return 0; } }

        public virtual string Func_Name { get { return GetType().Name; } }

        public virtual byte Func_InterfaceId { get { return 0; } }

        public virtual bool IsInternal { get { return false; } }

        public virtual CalrivoFIMessageType MessageType { get { return CalrivoFIMessageType.None; } }
    }

    /// <summary>
    /// A request or response; the request is sent with its default timeout (seconds, 0 = default).
    /// </summary>
    abstract class DeviceMethodBase : DeviceFuncBase
    {
        public virtual TU16 DefaultTimeOut { get { return 0; } }
    }

    abstract class DeviceRequest<T> : DeviceMethodBase, IRequestData { }

    abstract class DeviceResponse<T> : DeviceMethodBase, IResponseData { }

    abstract class DeviceEvent : DeviceFuncBase, IEventData { }

    /// <summary>An event the device sends.</summary>
    abstract class DeviceEventFromServer<T> : DeviceEvent { }

    /// <summary>An event the client sends.</summary>
    abstract class DeviceEventFromClient<T> : DeviceEvent { }
}
