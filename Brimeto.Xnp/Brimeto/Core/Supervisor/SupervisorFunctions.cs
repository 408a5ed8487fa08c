namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    
    using Brimeto.Core;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    #region Command GetDeviceInfo Definition

    /// <summary>
    /// Response to GetDeviceInfo, returning the list of registered devices. Shares Id 2 with its
    /// request and is matched to it through Func_Id and Func_InterfaceId.
    /// </summary>
    [Response()]
    internal class GetDeviceInfo_Response : DeviceResponse<GetDeviceInfo_Response>
    {
        private TArray<DeviceInfo> devices;

        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 2;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetDeviceInfo_Response()
            : base()
        {            
            // Create and construct TPropertes members
            this.devices = new TArray<DeviceInfo>();
        }

        /// <summary>
        /// Constructor with setting of members
        /// </summary>
        public GetDeviceInfo_Response(TArray<DeviceInfo> devices)
            : base()
        {            
            // Set TProperties members
            this.devices = devices;
        }

        /// <summary>
        /// The getter converts the wrapped array to a plain array on each read, and the setter
        /// converts back; callers should assign the whole array rather than expect element edits
        /// through the getter to reach the wrapped field.
        /// </summary>
        public DeviceInfo[] Devices { get { return (DeviceInfo[])(this.devices); } set { this.devices = (TArray<DeviceInfo>)value; } }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Always false: this command's data is passed on to callers rather than kept internal.
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return GetDeviceInfo_Response.Id; }
        }

        public override String Func_Name
        {
            get { return "GetDeviceInfo"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            // Default timeout in the units the base class expects; the response and its request
            // use the same value.
            get { return (TU16)(UInt16)3; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array writes itself, count and elements, so an empty array still produces a
                // valid payload that parses back to zero devices.
                this.devices.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrow
                throw;
            }
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The whole payload is one device array; its own encoding carries the element
                // count, so the count argument is not needed here.
                Globals.UnPack(reader, out this.devices);
                // Complete is only set after every field has been read, so a caller seeing
                // Complete knows the whole payload was consumed without error.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {                
                // Failed is recorded before rethrowing so the caller can inspect the status even
                // though the exception still propagates.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command GetDeviceInfo Definition

    #region Command RegisterDevice Definition

    /// <summary>
    /// Request that registers a device by type, serial and name. Uses Id 3, the same value as
    /// RegisterDevice_Response, so the direction attribute is what tells the two apart.
    /// </summary>
    [Request()]
    internal class RegisterDevice_Request : DeviceRequest<RegisterDevice_Request>
    {
        private TU8 deviceType;
        private TU32 deviceSerial;
        private TStringA deviceName;

        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 3;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public RegisterDevice_Request()
            : base()
        {            
            // Create and construct TPropertes members
            this.deviceType = new TU8();
            this.deviceSerial = new TU32();
            // Every member is constructed here so ToBinaryStream can be called on a default
            // instance without null fields.
            this.deviceName = new TStringA();
        }

        /// <summary>
        /// Constructor with setting of members
        /// </summary>
        public RegisterDevice_Request(TU8 deviceType, TU32 deviceSerial, TStringA deviceName)
            : base()
        {            
            // Set TProperties members
            this.deviceType = deviceType;
            // The supplied objects are stored as given, so a caller that later changes them also
            // changes this request.
            this.deviceSerial = deviceSerial;
            this.deviceName = deviceName;
        }

        public TU8 DeviceType { get { return this.deviceType; } set { this.deviceType = value; } }

        public TU32 DeviceSerial { get { return this.deviceSerial; } set { this.deviceSerial = value; } }

        public TStringA DeviceName { get { return this.deviceName; } set { this.deviceName = value; } }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return RegisterDevice_Request.Id; }
        }

        public override String Func_Name
        {
            get { return "RegisterDevice"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(UInt16)3; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Wire layout is type, serial, then name. The name is the only variable-length
                // field, so keeping it last lets the fixed-size fields sit at known offsets.
                this.deviceType.ToBinaryStream(writer);
                this.deviceSerial.ToBinaryStream(writer);
                this.deviceName.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrow
                throw;
            }
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {                
                // Must read in the same order ToBinaryStream writes: type, serial, name. The count
                // argument is not consulted, so running past the payload surfaces as an exception
                // from the reader.
                Globals.UnPack(reader, out this.deviceType);
                Globals.UnPack(reader, out this.deviceSerial);
                Globals.UnPack(reader, out this.deviceName);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command RegisterDevice Definition

    #region Command RegisterDevice Definition

    /// <summary>
    /// Acknowledgement for RegisterDevice. It has no fields; an empty body on the wire is the whole
    /// reply.
    /// </summary>
    [Response()]
    internal class RegisterDevice_Response : DeviceResponse<RegisterDevice_Response>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 3;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public RegisterDevice_Response()
            : base()
        {            
        }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return RegisterDevice_Response.Id; }
        }

        public override String Func_Name
        {
            get { return "RegisterDevice"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(UInt16)3; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {            
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // This response carries no payload, so parsing succeeds without touching the
                // reader; the try block only keeps the same status pattern as the other commands.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command RegisterDevice Definition

    #region Command RegisterClientToDevice Definition

    /// <summary>
    /// Request that binds this client to a target device. UsesMapping marks that some properties
    /// are filled from named mapping keys rather than only from the caller.
    /// </summary>
    [Request()]
    [UsesMapping()]
    internal class RegisterClientToDevice_Request : DeviceRequest<RegisterClientToDevice_Request>
    {
        private TU8 targetDeviceActorType;
        private TU16 targetDeviceAddress;
        private TU32 targetDeviceSerial;

        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 4;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public RegisterClientToDevice_Request()
            : base()
        {            
            // Create and construct TPropertes members
            this.targetDeviceActorType = new TU8();
            // Constructed up front so a default instance can be written without setting each field
            // first.
            this.targetDeviceAddress = new TU16();
            this.targetDeviceSerial = new TU32();
        }

        /// <summary>
        /// Constructor with setting of members
        /// </summary>
        public RegisterClientToDevice_Request(TU8 targetDeviceActorType, TU16 targetDeviceAddress, TU32 targetDeviceSerial)
            : base()
        {            
            // Set TProperties members
            this.targetDeviceActorType = targetDeviceActorType;
            this.targetDeviceAddress = targetDeviceAddress;
            this.targetDeviceSerial = targetDeviceSerial;
        }

        /// <summary>
        /// The mapping key named here fills this property; the key text must match the name used by
        /// the mapping source exactly.
        /// </summary>
        [Mapping("MyClientTargetId")]
        public TU8 TargetDeviceActorType { get { return this.targetDeviceActorType; } set { this.targetDeviceActorType = value; } }

        public TU16 TargetDeviceAddress { get { return this.targetDeviceAddress; } set { this.targetDeviceAddress = value; } }

        /// <summary>
        /// The binding is by the key string, so renaming the property does not affect the mapping.
        /// </summary>
        [Mapping("MyClientTargetSerial")]
        public TU32 TargetDeviceSerial { get { return this.targetDeviceSerial; } set { this.targetDeviceSerial = value; } }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return RegisterClientToDevice_Request.Id; }
        }

        public override String Func_Name
        {
            get { return "RegisterClientToDevice"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            // Four rather than three, the value the other commands in this file use; the response
            // for this command repeats the same value.
            get { return (TU16)(UInt16)4; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Written as actor type, address, serial. ParseBinaryStream reads the same three
                // in the same order; the two must stay in step.
                this.targetDeviceActorType.ToBinaryStream(writer);
                this.targetDeviceAddress.ToBinaryStream(writer);
                this.targetDeviceSerial.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrow
                throw;
            }
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {                
                // Same order as ToBinaryStream. If any read throws, the fields already read keep
                // their new values while Parsed is set to Failed.
                Globals.UnPack(reader, out this.targetDeviceActorType);
                Globals.UnPack(reader, out this.targetDeviceAddress);
                Globals.UnPack(reader, out this.targetDeviceSerial);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command RegisterClientToDevice Definition

    #region Command RegisterClientToDevice Definition

    /// <summary>
    /// Reply to RegisterClientToDevice with the target's address, serial and name. Uses a timeout
    /// of 4, matching its request.
    /// </summary>
    [Response()]
    internal class RegisterClientToDevice_Response : DeviceResponse<RegisterClientToDevice_Response>
    {
        private TU16 targetDeviceAddress;
        private TU32 targetDeviceSerial;
        private TStringA targetDeviceName;

        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 4;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public RegisterClientToDevice_Response()
            : base()
        {            
            // Create and construct TPropertes members
            this.targetDeviceAddress = new TU16();
            // Non-null defaults let a reply be serialized before every field has been filled in.
            this.targetDeviceSerial = new TU32();
            this.targetDeviceName = new TStringA();
        }

        /// <summary>
        /// Constructor with setting of members
        /// </summary>
        public RegisterClientToDevice_Response(TU16 targetDeviceAddress, TU32 targetDeviceSerial, TStringA targetDeviceName)
            : base()
        {            
            // Set TProperties members
            this.targetDeviceAddress = targetDeviceAddress;
            this.targetDeviceSerial = targetDeviceSerial;
            this.targetDeviceName = targetDeviceName;
        }

        public TU16 TargetDeviceAddress { get { return this.targetDeviceAddress; } set { this.targetDeviceAddress = value; } }

        public TU32 TargetDeviceSerial { get { return this.targetDeviceSerial; } set { this.targetDeviceSerial = value; } }

        public TStringA TargetDeviceName { get { return this.targetDeviceName; } set { this.targetDeviceName = value; } }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return RegisterClientToDevice_Response.Id; }
        }

        public override String Func_Name
        {
            get { return "RegisterClientToDevice"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(UInt16)4; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Response layout is address, serial, name and differs from the request, which
                // starts with the actor type and has no name. Request and response for Id 4 must
                // not be parsed with each other's layout.
                this.targetDeviceAddress.ToBinaryStream(writer);
                this.targetDeviceSerial.ToBinaryStream(writer);
                this.targetDeviceName.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrow
                throw;
            }
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {                
                // Read in the written order. The name is last, so a short payload fails on the
                // name after address and serial are already set.
                Globals.UnPack(reader, out this.targetDeviceAddress);
                Globals.UnPack(reader, out this.targetDeviceSerial);
                Globals.UnPack(reader, out this.targetDeviceName);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command RegisterClientToDevice Definition

    #region Command UnregisterDevice Definition

    /// <summary>
    /// Request to remove a registered device, identified only by its actor type byte.
    /// </summary>
    [Request()]
    internal class UnregisterDevice_Request : DeviceRequest<UnregisterDevice_Request>
    {
        private TU8 deviceActorType;

        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 5;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public UnregisterDevice_Request()
            : base()
        {            
            // Create and construct TPropertes members
            this.deviceActorType = new TU8();
        }

        /// <summary>
        /// Constructor with setting of members
        /// </summary>
        public UnregisterDevice_Request(TU8 deviceActorType)
            : base()
        {            
            // Set TProperties members
            this.deviceActorType = deviceActorType;
        }

        public TU8 DeviceActorType { get { return this.deviceActorType; } set { this.deviceActorType = value; } }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return UnregisterDevice_Request.Id; }
        }

        public override String Func_Name
        {
            get { return "UnregisterDevice"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(UInt16)3; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The only payload byte; ParseBinaryStream reads exactly this one field back.
                this.deviceActorType.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrow
                throw;
            }
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {                
                Globals.UnPack(reader, out this.deviceActorType);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command UnregisterDevice Definition

    #region Command UnregisterDevice Definition

    /// <summary>
    /// Acknowledgement for UnregisterDevice; carries no fields.
    /// </summary>
    [Response()]
    internal class UnregisterDevice_Response : DeviceResponse<UnregisterDevice_Response>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 5;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public UnregisterDevice_Response()
            : base()
        {            
        }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return UnregisterDevice_Response.Id; }
        }

        public override String Func_Name
        {
            get { return "UnregisterDevice"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(UInt16)3; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // No payload for this response; any bytes present are left unread in the reader.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command UnregisterDevice Definition

    #region Command TraceSettings Definition

    /// <summary>
    /// Request that changes trace settings for one device. Device type and serial are
    /// mapping-bound, so they can be filled from the client's target instead of set by hand.
    /// </summary>
    [Request()]
    [UsesMapping()]
    internal class TraceSettings_Request : DeviceRequest<TraceSettings_Request>
    {
        private TU8 deviceType;
        private TU32 deviceSerial;
        private TU32 traceMask;
        private TU16 traceChannel;
        private TraceStream traceStream;

        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 7;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public TraceSettings_Request()
            : base()
        {            
            // Create and construct TPropertes members
            this.deviceType = new TU8();
            this.deviceSerial = new TU32();
            this.traceMask = new TU32();
            this.traceChannel = new TU16();
            // The enum has no wrapper object, so it starts at TraceStream.None rather than a newly
            // constructed value like the other fields.
            this.traceStream = TraceStream.None;
        }

        /// <summary>
        /// Constructor with setting of members
        /// </summary>
        public TraceSettings_Request(TU8 deviceType, TU32 deviceSerial, TU32 traceMask, TU16 traceChannel, TraceStream traceStream)
            : base()
        {            
            // Set TProperties members
            this.deviceType = deviceType;
            this.deviceSerial = deviceSerial;
            this.traceMask = traceMask;
            this.traceChannel = traceChannel;
            this.traceStream = traceStream;
        }

        /// <summary>
        /// Fills the device type from the client target mapping; same key as TargetDeviceActorType
        /// on RegisterClientToDevice_Request.
        /// </summary>
        [Mapping("MyClientTargetId")]
        public TU8 DeviceType { get { return this.deviceType; } set { this.deviceType = value; } }

        /// <summary>
        /// Fills the serial from the mapping key also used by RegisterClientToDevice_Request.
        /// </summary>
        [Mapping("MyClientTargetSerial")]
        public TU32 DeviceSerial { get { return this.deviceSerial; } set { this.deviceSerial = value; } }

        public TU32 TraceMask { get { return this.traceMask; } set { this.traceMask = value; } }

        public TU16 TraceChannel { get { return this.traceChannel; } set { this.traceChannel = value; } }

        public TraceStream TraceStream { get { return this.traceStream; } set { this.traceStream = value; } }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return TraceSettings_Request.Id; }
        }

        public override String Func_Name
        {
            get { return "TraceSettings"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(UInt16)3; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Field order here is the wire layout: one TU8, two TU32, one TU16, then the enum.
                // The peer decodes by position, so the order must not change without changing it
                // there too.
                this.deviceType.ToBinaryStream(writer);
                this.deviceSerial.ToBinaryStream(writer);
                this.traceMask.ToBinaryStream(writer);
                this.traceChannel.ToBinaryStream(writer);
                // The trace stream goes last and through the enum writer rather than a typed
                // member, so its encoded width is set by CalrivoSerializeRoot; ParseBinaryStream
                // must read it back with the matching ReadEnum call at the same position.
                CalrivoSerializeRoot.WriteEnum<TraceStream>(this.traceStream, writer); 
            }
            catch (System.Exception)
            {
                // Rethrow
                throw;
            }
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {                
                Globals.UnPack(reader, out this.deviceType);
                Globals.UnPack(reader, out this.deviceSerial);
                Globals.UnPack(reader, out this.traceMask);
                Globals.UnPack(reader, out this.traceChannel);
                // Read order mirrors ToBinaryStream exactly: type, serial, mask, channel, then the
                // enum. Any reordering on one side shifts every later field on the other.
                this.traceStream = 
                    (TraceStream)CalrivoSerializeRoot.ReadEnum<TraceStream>(reader);                
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command TraceSettings Definition

    #region Command TraceSettings Definition

    /// <summary>
    /// Acknowledgement for TraceSettings with an empty body, paired with the request through Id 7.
    /// </summary>
    [Response()]
    internal class TraceSettings_Response : DeviceResponse<TraceSettings_Response>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 7;        

        /// <summary>
        /// Default constructor
        /// </summary>
        public TraceSettings_Response()
            : base()
        {            
        }

        /// <summary>
        /// Indicator if the command returns internal data only
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Command default value
                return false;
            }
        }

        public override Byte Func_Id
        {
            get { return TraceSettings_Response.Id; }
        }

        public override String Func_Name
        {
            get { return "TraceSettings"; }
        }
            
        public override Byte Func_InterfaceId
        {
            get { return (Byte)FunctionInterfaceTypes.DeviceControlInterface; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return (TU16)(UInt16)3; }
        }

        /// <summary>
        /// Pack the function parameters into the supplied output memory stream
        /// </summary>
        /// <param name="writer">The binary writer to write to</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// UnPack function parameters from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader containing the available reply information</param>
        /// <param name="count">Number of bytes available</param>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The trace settings response has an empty body, matching the empty ToBinaryStream
                // above.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    #endregion Command TraceSettings Definition

}
