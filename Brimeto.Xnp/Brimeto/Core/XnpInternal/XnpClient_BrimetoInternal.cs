/*
 * Defines the messages of device interface 1: registering and unregistering a client, setting
 * trace options, setting and reading the power state, and setting a synchronised time. Each class
 * reports a fixed function id, name, interface id and default timeout, and keeps its payload in
 * private fields behind plain get/set properties. ToBinaryStream writes those fields in a fixed
 * order and ParseBinaryStream reads them back in the same order, so the two methods of a class
 * must always change together. A response returns its request's Id from Func_Id, so a call and its
 * reply share one function id. Parsing sets Parsed to Complete only after the last field is read,
 * or to Failed before rethrowing any error.
 */
namespace Brimeto.Core.XnpInternal
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Core;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Request with function id 100 that presents a client to the device. On the wire it is a
    /// 16-bit client address, then the client name string, then the requested access level as an
    /// enum.
    /// </summary>
    [Request]
    internal class RegisterClient_Request : DeviceRequest<RegisterClient_Request>
    {
        /// <summary>
        /// Gives every field a fresh empty wrapper and the Locked access level, so an instance
        /// built with no arguments can be written, or parsed into, without touching a null field.
        /// </summary>
        public RegisterClient_Request()
        {
            this.clientAddress = new TU16();
            this.clientName = new TStringA();
            this.accessLevel = InstrumentAccessLevel.Locked;
        }

        /// <summary>
        /// Keeps the given objects as they are. A null clientAddress or clientName makes
        /// ToBinaryStream throw a NullReferenceException, because it calls ToBinaryStream on each
        /// field.
        /// </summary>
        public RegisterClient_Request(TU16 clientAddress, TStringA clientName, InstrumentAccessLevel accessLevel)
        {
            this.clientAddress = clientAddress;
            this.clientName = clientName;
            this.accessLevel = accessLevel;
        }

        public TU16 ClientAddress
        {
            get
            {
                return this.clientAddress;
            }
            set
            {
                this.clientAddress = value;
            }
        }

        public TStringA ClientName
        {
            get
            {
                return this.clientName;
            }
            set
            {
                this.clientName = value;
            }
        }

        public InstrumentAccessLevel AccessLevel
        {
            get
            {
                return this.accessLevel;
            }
            set
            {
                this.accessLevel = value;
            }
        }

        /// <summary>
        /// The DefaultValue attribute is only metadata. The value other code reads is the false
        /// returned by the getter.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the constant Id, 100. RegisterClient_Response returns this same constant, so the
        /// request and its reply carry one function id.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "RegisterClient";
            }
        }

        /// <summary>
        /// Every class in this file returns interface id 1.
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The int literal 2 becomes a TU16 through a conversion that TU16 provides. Other calls
        /// here use 3 or 30.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Writes the address, then the name, then the access level. ParseBinaryStream reads in
        /// exactly this order; if only one method changes, every later field is read from the wrong
        /// bytes. The enum goes through TrblSerializeRoot.WriteEnum because it has no wrapper type
        /// of its own.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.clientAddress.ToBinaryStream(writer);
                this.clientName.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<InstrumentAccessLevel>(this.accessLevel, writer);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace. Any bytes written before the failure
                // stay in the writer.
                throw;
            }
        }

        /// <summary>
        /// Reads the three fields in write order and marks the request Complete only after the last
        /// one succeeds. On any error it marks the request Failed and rethrows, so the caller gets
        /// both the status and the exception. Fields read before the failure keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.clientAddress);
                Globals.UnPack(reader, out this.clientName);
                // The result of ReadEnum is cast back to InstrumentAccessLevel before it is
                // stored.
                this.accessLevel = (InstrumentAccessLevel)TrblSerializeRoot.ReadEnum<InstrumentAccessLevel>(reader);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        /// <summary>
        /// The function id used by both halves of the RegisterClient exchange.
        /// </summary>
        public const byte Id = 100;

        private TU16 clientAddress;

        private TStringA clientName;

        private InstrumentAccessLevel accessLevel;
    }

    /// <summary>
    /// The device's reply to RegisterClient. It carries the device's 16-bit address, 32-bit serial
    /// and name string, in that order.
    /// </summary>
    [Response]
    internal class RegisterClient_Response : DeviceResponse<RegisterClient_Response>
    {
        /// <summary>
        /// Starts with empty wrappers, so serialising a reply that was never filled in still finds
        /// non-null fields.
        /// </summary>
        public RegisterClient_Response()
        {
            this.deviceAddress = new TU16();
            this.deviceSerial = new TU32();
            this.deviceName = new TStringA();
        }

        /// <summary>
        /// Stores the arguments directly. As with the request, a null argument makes ToBinaryStream
        /// fail on that field.
        /// </summary>
        public RegisterClient_Response(TU16 deviceAddress, TU32 deviceSerial, TStringA deviceName)
        {
            this.deviceAddress = deviceAddress;
            this.deviceSerial = deviceSerial;
            this.deviceName = deviceName;
        }

        public TU16 DeviceAddress
        {
            get
            {
                return this.deviceAddress;
            }
            set
            {
                this.deviceAddress = value;
            }
        }

        public TU32 DeviceSerial
        {
            get
            {
                return this.deviceSerial;
            }
            set
            {
                this.deviceSerial = value;
            }
        }

        public TStringA DeviceName
        {
            get
            {
                return this.deviceName;
            }
            set
            {
                this.deviceName = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the request's constant rather than this class's own Id. Both are 100, and the
        /// reply is identified by the id of the call it answers.
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                return RegisterClient_Request.Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "RegisterClient";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Order on the wire: address (TU16), serial (TU32), name (TStringA). ParseBinaryStream
        /// must read the same sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.deviceAddress.ToBinaryStream(writer);
                this.deviceSerial.ToBinaryStream(writer);
                this.deviceName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unpacks address, serial and name in write order, then sets Complete. If any step throws,
        /// the status becomes Failed and the exception goes on to the caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.deviceAddress);
                Globals.UnPack(reader, out this.deviceSerial);
                Globals.UnPack(reader, out this.deviceName);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        /// <summary>
        /// Same value as RegisterClient_Request.Id. Func_Id reads the request's constant, not this
        /// one.
        /// </summary>
        public const byte Id = 100;

        private TU16 deviceAddress;

        private TU32 deviceSerial;

        private TStringA deviceName;
    }

    /// <summary>
    /// Request with function id 104 that sends trace settings to the device: a 32-bit mask, a
    /// 16-bit channel and a stream selection. Its reply has no payload.
    /// </summary>
    [Request]
    internal class TraceSettings_Request : DeviceRequest<TraceSettings_Request>
    {
        /// <summary>
        /// Starts with TraceStream.None and empty mask and channel wrappers.
        /// </summary>
        public TraceSettings_Request()
        {
            this.traceMask = new TU32();
            this.traceChannel = new TU16();
            this.traceStream = TraceStream.None;
        }

        /// <summary>
        /// Stores the arguments as given. Null wrapper arguments would fail during ToBinaryStream.
        /// </summary>
        public TraceSettings_Request(TU32 traceMask, TU16 traceChannel, TraceStream traceStream)
        {
            this.traceMask = traceMask;
            this.traceChannel = traceChannel;
            this.traceStream = traceStream;
        }

        public TU32 TraceMask
        {
            get
            {
                return this.traceMask;
            }
            set
            {
                this.traceMask = value;
            }
        }

        public TU16 TraceChannel
        {
            get
            {
                return this.traceChannel;
            }
            set
            {
                this.traceChannel = value;
            }
        }

        public TraceStream TraceStream
        {
            get
            {
                return this.traceStream;
            }
            set
            {
                this.traceStream = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "TraceSettings";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The request and its response both use timeout 3.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Mask first, then channel, then the stream enum. ParseBinaryStream must keep this order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.traceMask.ToBinaryStream(writer);
                this.traceChannel.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<TraceStream>(this.traceStream, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads mask, channel and stream in the order they were written. Complete is set only
        /// after the enum is read; any error sets Failed and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.traceMask);
                Globals.UnPack(reader, out this.traceChannel);
                // The value from ReadEnum is cast to TraceStream before it is stored.
                this.traceStream = (TraceStream)TrblSerializeRoot.ReadEnum<TraceStream>(reader);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        /// <summary>
        /// Function id 104, shared with TraceSettings_Response.
        /// </summary>
        public const byte Id = 104;

        private TU32 traceMask;

        private TU16 traceChannel;

        private TraceStream traceStream;
    }

    /// <summary>
    /// Acknowledgement of TraceSettings. It holds no fields, so its wire form is empty.
    /// </summary>
    [Response]
    internal class TraceSettings_Response : DeviceResponse<TraceSettings_Response>
    {
        public TraceSettings_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                // Reports the request's id, 104, so the acknowledgement matches its call.
                return TraceSettings_Request.Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "TraceSettings";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Writes nothing; the serialised acknowledgement has no payload bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes nothing from the reader and sets Complete straight away.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        public const byte Id = 104;
    }

    /// <summary>
    /// Request with function id 105 that removes a client, identified by its 16-bit address and
    /// name. Unlike RegisterClient it carries no access level.
    /// </summary>
    [Request]
    internal class UnregisterClient_Request : DeviceRequest<UnregisterClient_Request>
    {
        /// <summary>
        /// Empty wrappers keep both fields non-null until real values are set or parsed.
        /// </summary>
        public UnregisterClient_Request()
        {
            this.clientAddress = new TU16();
            this.clientName = new TStringA();
        }

        public UnregisterClient_Request(TU16 clientAddress, TStringA clientName)
        {
            this.clientAddress = clientAddress;
            this.clientName = clientName;
        }

        public TU16 ClientAddress
        {
            get
            {
                return this.clientAddress;
            }
            set
            {
                this.clientAddress = value;
            }
        }

        public TStringA ClientName
        {
            get
            {
                return this.clientName;
            }
            set
            {
                this.clientName = value;
            }
        }

        /// <summary>
        /// The getter returns true. UnregisterClient_Request and UnregisterClient_Response are the
        /// only classes in this file whose IsInternal is true; the attribute does not change that.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return true;
            }
        }

        public override byte Func_Id
        {
            get
            {
                // Returns 105, which UnregisterClient_Response also reports through this constant.
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "UnregisterClient";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Address then name, the same two-field layout RegisterClient uses before its access
        /// level.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.clientAddress.ToBinaryStream(writer);
                this.clientName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads address and name in write order, then sets Complete. Any error sets Failed and
        /// rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.clientAddress);
                Globals.UnPack(reader, out this.clientName);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        public const byte Id = 105;

        private TU16 clientAddress;

        private TStringA clientName;
    }

    /// <summary>
    /// Empty acknowledgement of UnregisterClient. Like its request, it reports IsInternal as true.
    /// </summary>
    [Response]
    internal class UnregisterClient_Response : DeviceResponse<UnregisterClient_Response>
    {
        public UnregisterClient_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Matches the request's true value.
                return true;
            }
        }

        public override byte Func_Id
        {
            get
            {
                // Uses the request's id, 105.
                return UnregisterClient_Request.Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "UnregisterClient";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// No payload bytes are written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and immediately marks the reply Complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        public const byte Id = 105;
    }

    /// <summary>
    /// Request with function id 106 asking the device to change its power state. The whole payload
    /// is a single DevicePowerState enum.
    /// </summary>
    [Request]
    internal class SetPowerState_Request : DeviceRequest<SetPowerState_Request>
    {
        /// <summary>
        /// DevicePowerState.None is the starting value when no state is given.
        /// </summary>
        public SetPowerState_Request()
        {
            this.devicePowerState = DevicePowerState.None;
        }

        public SetPowerState_Request(DevicePowerState devicePowerState)
        {
            this.devicePowerState = devicePowerState;
        }

        public DevicePowerState DevicePowerState
        {
            get
            {
                return this.devicePowerState;
            }
            set
            {
                this.devicePowerState = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SetPowerState";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Timeout 30 is the largest in this file; the other calls use 2 or 3.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 30;
            }
        }

        /// <summary>
        /// The only bytes written are the enum, produced by TrblSerializeRoot.WriteEnum.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<DevicePowerState>(this.devicePowerState, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the single enum and sets Complete. A failed read sets Failed and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.devicePowerState = (DevicePowerState)TrblSerializeRoot.ReadEnum<DevicePowerState>(reader);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        /// <summary>
        /// Function id 106, shared with SetPowerState_Response.
        /// </summary>
        public const byte Id = 106;

        private DevicePowerState devicePowerState;
    }

    /// <summary>
    /// Reply to SetPowerState, using the same single-enum layout as the request to return a power
    /// state.
    /// </summary>
    [Response]
    internal class SetPowerState_Response : DeviceResponse<SetPowerState_Response>
    {
        /// <summary>
        /// Starts at DevicePowerState.None until a value is parsed or assigned.
        /// </summary>
        public SetPowerState_Response()
        {
            this.devicePowerState = DevicePowerState.None;
        }

        public SetPowerState_Response(DevicePowerState devicePowerState)
        {
            this.devicePowerState = devicePowerState;
        }

        public DevicePowerState DevicePowerState
        {
            get
            {
                return this.devicePowerState;
            }
            set
            {
                this.devicePowerState = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                // Returns the request's id, 106, rather than this class's own constant.
                return SetPowerState_Request.Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SetPowerState";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // Same timeout, 30, as the request.
                return 30;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes only the power-state enum, matching the single read in ParseBinaryStream.
                TrblSerializeRoot.WriteEnum<DevicePowerState>(this.devicePowerState, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the enum, casts it to DevicePowerState and marks Complete. Any error sets Failed
        /// before rethrowing.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.devicePowerState = (DevicePowerState)TrblSerializeRoot.ReadEnum<DevicePowerState>(reader);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        public const byte Id = 106;

        private DevicePowerState devicePowerState;
    }

    /// <summary>
    /// Request with function id 108 and no payload. The current power state comes back in
    /// GetPowerState_Response.
    /// </summary>
    [Request]
    internal class GetPowerState_Request : DeviceRequest<GetPowerState_Request>
    {
        public GetPowerState_Request()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetPowerState";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // Timeout 3, a tenth of the 30 used by SetPowerState.
                return 3;
            }
        }

        /// <summary>
        /// The request has no fields, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// No bytes are consumed; the request is marked Complete at once.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        public const byte Id = 108;
    }

    /// <summary>
    /// Reply to GetPowerState, carrying the device's power state as one enum.
    /// </summary>
    [Response]
    internal class GetPowerState_Response : DeviceResponse<GetPowerState_Response>
    {
        /// <summary>
        /// Starts at DevicePowerState.None until ParseBinaryStream fills in the device's value.
        /// </summary>
        public GetPowerState_Response()
        {
            this.devicePowerState = DevicePowerState.None;
        }

        public GetPowerState_Response(DevicePowerState devicePowerState)
        {
            this.devicePowerState = devicePowerState;
        }

        public DevicePowerState DevicePowerState
        {
            get
            {
                return this.devicePowerState;
            }
            set
            {
                this.devicePowerState = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                // Reports the request's id, 108.
                return GetPowerState_Request.Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "GetPowerState";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 3;
            }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes only the enum, the same layout SetPowerState uses.
                TrblSerializeRoot.WriteEnum<DevicePowerState>(this.devicePowerState, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the single enum value and sets Complete. A failed read sets Failed and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.devicePowerState = (DevicePowerState)TrblSerializeRoot.ReadEnum<DevicePowerState>(reader);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        /// <summary>
        /// Function id 108, shared with GetPowerState_Request.
        /// </summary>
        public const byte Id = 108;

        private DevicePowerState devicePowerState;
    }

    /// <summary>
    /// Request with function id 109 that sets a synchronised time. It carries a sync mode, a
    /// TSyncTime value and a 32-bit capture timeout.
    /// </summary>
    [Request]
    internal class SetSyncTime_Request : DeviceRequest<SetSyncTime_Request>
    {
        /// <summary>
        /// Starts with SyncMode.Off and empty time and timeout wrappers, so an unset request still
        /// serialises without a null field.
        /// </summary>
        public SetSyncTime_Request()
        {
            this.syncMode = SyncMode.Off;
            this.time = new TSyncTime();
            this.captureTimeout = new TU32();
        }

        /// <summary>
        /// Stores the arguments as given. A null time or captureTimeout would fail when
        /// ToBinaryStream calls through it.
        /// </summary>
        public SetSyncTime_Request(SyncMode syncMode, TSyncTime time, TU32 captureTimeout)
        {
            this.syncMode = syncMode;
            this.time = time;
            this.captureTimeout = captureTimeout;
        }

        public SyncMode SyncMode
        {
            get
            {
                return this.syncMode;
            }
            set
            {
                this.syncMode = value;
            }
        }

        public TSyncTime Time
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }

        public TU32 CaptureTimeout
        {
            get
            {
                return this.captureTimeout;
            }
            set
            {
                this.captureTimeout = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SetSyncTime";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 1;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Here the enum comes first, then the time, then the capture timeout. This differs from
        /// RegisterClient and TraceSettings, where the enum is last, so ParseBinaryStream also
        /// reads the enum first.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<SyncMode>(this.syncMode, writer);
                this.time.ToBinaryStream(writer);
                this.captureTimeout.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads mode, time and timeout in write order, and sets Complete only after all three. Any
        /// error sets Failed and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The value from ReadEnum is cast to SyncMode before the wrapped fields are
                // unpacked.
                this.syncMode = (SyncMode)TrblSerializeRoot.ReadEnum<SyncMode>(reader);
                Globals.UnPack(reader, out this.time);
                Globals.UnPack(reader, out this.captureTimeout);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        /// <summary>
        /// Function id 109 for the SetSyncTime call.
        /// </summary>
        public const byte Id = 109;

        private SyncMode syncMode;

        private TSyncTime time;

        private TU32 captureTimeout;
    }
}
