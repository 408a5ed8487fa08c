/*
 * Defines request and response messages for a function set on interface 255: USB port power, USB
 * positions, device state, firmware versions, and creating, resuming, joining, terminating and
 * querying sessions. Each class overrides its DeviceRequest or DeviceResponse base to report a
 * fixed function id, name, interface id and default timeout, and holds its payload in
 * Brimeto.Types wrapper fields. ToBinaryStream writes those fields in declaration order and
 * ParseBinaryStream reads them back in that same order, so the two methods of a class must always
 * change together. Parsing sets Parsed to Complete only after every field has been read, and sets
 * it to Failed before rethrowing any error. Where a request and a response class share a name,
 * they also share the same Id constant, interface and timeout, and a message with no fields writes
 * nothing and parses by marking itself Complete.
 */
namespace Brimeto.Core.Supervisor {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    
    /// <summary>
    /// SetUsbPortsPower Func_Id=21 InterfaceId=255
    /// </summary>
    [Request]
    internal class SetUsbPortsPower_Request : DeviceRequest<SetUsbPortsPower_Request> {
        
        /// <summary>
        /// First field on the wire. ToBinaryStream writes it before powerOn and ParseBinaryStream
        /// reads it first, so its encoded length decides where powerOn starts.
        /// </summary>
        private TU32 hubChain;
        
        /// <summary>
        /// Second and last payload field, written after hubChain in both directions.
        /// </summary>
        private TBool powerOn;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 21;
        
        /// <summary>
        /// SetUsbPortsPower_Request .ctor
        /// </summary>
        public SetUsbPortsPower_Request() {
            // Fills both fields with fresh wrappers so that ToBinaryStream works on a request
            // whose properties were never set. ParseBinaryStream replaces both instances through
            // its out arguments, so these initial objects are not reused after a parse.
            this.hubChain = new Brimeto.Types.TU32();
            this.powerOn = new Brimeto.Types.TBool();
        }
        
        /// <summary>
        /// SetUsbPortsPower_Request .ctor
        /// </summary>
        public SetUsbPortsPower_Request(Brimeto.Types.TU32 hubChain, Brimeto.Types.TBool powerOn) {
            // Stores the given wrappers as they are, with no null check. A null argument is kept,
            // and it fails only later, when ToBinaryStream calls a method on it.
            this.hubChain = hubChain;
            this.powerOn = powerOn;
        }
        
        /// <summary>
        /// Reads and replaces the backing field directly. A new value set here is what the next
        /// ToBinaryStream call writes.
        /// </summary>
        public Brimeto.Types.TU32 HubChain {
            get {
                return this.hubChain;
            }
            set {
                this.hubChain = value;
            }
        }
        
        /// <summary>
        /// Like HubChain, this has no validation, so a null set here also fails only during
        /// serialization.
        /// </summary>
        public Brimeto.Types.TBool PowerOn {
            get {
                return this.powerOn;
            }
            set {
                this.powerOn = value;
            }
        }
        
        /// <summary>
        /// Always false for this message. The DefaultValue attribute records the same false for
        /// tools that read System.ComponentModel default values, so the two must be kept equal if
        /// either one changes.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns the constant 21. The response class uses the same number, so a request and its
        /// reply carry one function id.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// A separate string literal rather than something derived from the class name, so renaming
        /// the class leaves this value unchanged. It matches the response's Func_Name exactly.
        /// </summary>
        public override string Func_Name {
            get {
                return "SetUsbPortsPower";
            }
        }

        /// <summary>
        /// Every message in this namespace reports interface 255. Only Func_Id and Func_Name tell
        /// these messages apart.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        /// <summary>
        /// Converts the int literal 3 to TU16 through the conversion that TU16 defines. The
        /// response returns the same value.
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        /// <summary>
        /// Writes hubChain and then powerOn, and each wrapper encodes itself. If powerOn fails,
        /// whatever hubChain has already written stays in the writer, because nothing is rolled
        /// back. The bare throw rethrows the original exception with its stack trace intact.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                hubChain.ToBinaryStream(writer);
                powerOn.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads the two fields in the same order ToBinaryStream wrote them. Each UnPack call is
        /// chosen by the type of its out argument, so changing a field's type also changes how many
        /// bytes are read for it.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                reader.UnPack(out hubChain);
                reader.UnPack(out powerOn);
                // Set only after both reads succeed, so Complete means the whole payload was taken
                // from the reader.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                // Marks the message Failed and then rethrows. Fields already read keep their new
                // values: if reading powerOn throws, hubChain already holds the parsed value.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// SetUsbPortsPower Func_Id=21 InterfaceId=255
    /// </summary>
    [Response]
    internal class SetUsbPortsPower_Response : DeviceResponse<SetUsbPortsPower_Response> {
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 21;
        
        /// <summary>
        /// SetUsbPortsPower_Response .ctor
        /// </summary>
        public SetUsbPortsPower_Response() {
        }
        
        /// <summary>
        /// As on the request, IsInternal and its DefaultValue are both false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "SetUsbPortsPower";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                // Same timeout of 3 as the request, converted the same way.
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        /// <summary>
        /// This response has no payload, so nothing is written. That matches ParseBinaryStream,
        /// which reads nothing.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// There are no fields to read, so the reader's position is left unchanged and the message
        /// is simply marked Complete.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// GetUsbPositions Func_Id=22 InterfaceId=255
    /// </summary>
    [Request]
    internal class GetUsbPositions_Request : DeviceRequest<GetUsbPositions_Request> {
        
        /// <summary>
        /// The only payload field. TArray's own ToBinaryStream decides the whole encoding,
        /// including how the element count is represented.
        /// </summary>
        private Brimeto.Types.TArray<Brimeto.Core.CommonTypes.DeviceInstance> filters;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 22;
        
        /// <summary>
        /// GetUsbPositions_Request .ctor
        /// </summary>
        public GetUsbPositions_Request() {
            // Starts as an empty TArray so that an unfilled request still serializes as an empty
            // list instead of failing on a null field.
            this.filters = new Brimeto.Types.TArray<Brimeto.Core.CommonTypes.DeviceInstance>();
        }
        
        /// <summary>
        /// GetUsbPositions_Request .ctor
        /// </summary>
        public GetUsbPositions_Request(Brimeto.Types.TArray<Brimeto.Core.CommonTypes.DeviceInstance> filters) {
            // Stores the given TArray with no null check, so a null here fails later in
            // ToBinaryStream.
            this.filters = filters;
        }
        
        /// <summary>
        /// Exposes a plain DeviceInstance array. The getter and setter convert through conversions
        /// that TArray defines, so callers never handle TArray directly.
        /// </summary>
        public Brimeto.Core.CommonTypes.DeviceInstance[] Filters {
            get {
                return ((Brimeto.Core.CommonTypes.DeviceInstance[])(filters));
            }
            set {
                this.filters = ((Brimeto.Types.TArray<Brimeto.Core.CommonTypes.DeviceInstance>)(value));
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns function id 22, the same as GetUsbPositions_Response.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "GetUsbPositions";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                // Timeout 2, while every other message in this namespace uses 3. The matching
                // response also returns 2.
                return ((Brimeto.Types.TU16)(2));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The whole payload is the filters array, written in a single call.
                filters.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Replaces filters with a newly unpacked TArray, and then marks the message
                // Complete.
                reader.UnPack(out filters);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// GetUsbPositions Func_Id=22 InterfaceId=255
    /// </summary>
    [Response]
    internal class GetUsbPositions_Response : DeviceResponse<GetUsbPositions_Response> {
        
        /// <summary>
        /// Holds the returned UsbPosition entries. TArray's serialization defines the element count
        /// and layout on the wire.
        /// </summary>
        private Brimeto.Types.TArray<UsbPosition> positions;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 22;
        
        /// <summary>
        /// GetUsbPositions_Response .ctor
        /// </summary>
        public GetUsbPositions_Response() {
            // An empty array by default, so a fresh response serializes as zero positions.
            this.positions = new Brimeto.Types.TArray<UsbPosition>();
        }
        
        /// <summary>
        /// GetUsbPositions_Response .ctor
        /// </summary>
        public GetUsbPositions_Response(Brimeto.Types.TArray<UsbPosition> positions) {
            // Keeps the given TArray as is, so null is kept too.
            this.positions = positions;
        }
        
        /// <summary>
        /// Converts to and from UsbPosition[] through TArray's conversions, just as Filters does on
        /// the request.
        /// </summary>
        public UsbPosition[] Positions {
            get {
                return ((UsbPosition[])(positions));
            }
            set {
                this.positions = ((Brimeto.Types.TArray<UsbPosition>)(value));
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "GetUsbPositions";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                // Uses 2, matching the request's timeout.
                return ((Brimeto.Types.TU16)(2));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // Writes the single positions array. ParseBinaryStream reads it back with one
                // UnPack call.
                positions.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // A failure inside this UnPack leaves Parsed set to Failed by the catch, and the
                // exception is rethrown to the caller.
                reader.UnPack(out positions);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// GetDeviceState Func_Id=23 InterfaceId=255
    /// </summary>
    [Request]
    internal class GetDeviceState_Request : DeviceRequest<GetDeviceState_Request> {
        
        /// <summary>
        /// The single payload field of this request.
        /// </summary>
        private Brimeto.Types.TU16 deviceAddress;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 23;
        
        /// <summary>
        /// GetDeviceState_Request .ctor
        /// </summary>
        public GetDeviceState_Request() {
            // Gives deviceAddress a default wrapper so that ToBinaryStream works before any
            // address is set.
            this.deviceAddress = new Brimeto.Types.TU16();
        }
        
        /// <summary>
        /// GetDeviceState_Request .ctor
        /// </summary>
        public GetDeviceState_Request(Brimeto.Types.TU16 deviceAddress) {
            // Stores the argument as is, with no null check.
            this.deviceAddress = deviceAddress;
        }
        
        public Brimeto.Types.TU16 DeviceAddress {
            get {
                return this.deviceAddress;
            }
            set {
                this.deviceAddress = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns function id 23, shared with GetDeviceState_Response.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "GetDeviceState";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The payload is just the address, written through TU16's own encoder.
                deviceAddress.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads the one field, then marks the message Complete.
                reader.UnPack(out deviceAddress);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// GetDeviceState Func_Id=23 InterfaceId=255
    /// </summary>
    [Response]
    internal class GetDeviceState_Response : DeviceResponse<GetDeviceState_Response> {
        
        /// <summary>
        /// The first of four fields. The wire order is stateId, deviceAddress, deviceSerial,
        /// deviceType, matching the order these fields are declared.
        /// </summary>
        private Brimeto.Types.TU8 stateId;
        
        /// <summary>
        /// The second field. It has the same TU16 type as the request's deviceAddress.
        /// </summary>
        private Brimeto.Types.TU16 deviceAddress;
        
        /// <summary>
        /// The third field, read after deviceAddress.
        /// </summary>
        private Brimeto.Types.TU32 deviceSerial;
        
        /// <summary>
        /// The last field. A payload that ends before this field makes its UnPack call throw inside
        /// ParseBinaryStream.
        /// </summary>
        private Brimeto.Types.TU8 deviceType;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 23;
        
        /// <summary>
        /// GetDeviceState_Response .ctor
        /// </summary>
        public GetDeviceState_Response() {
            // Creates all four wrappers so that an unfilled response serializes to a full-length
            // payload.
            this.stateId = new Brimeto.Types.TU8();
            this.deviceAddress = new Brimeto.Types.TU16();
            this.deviceSerial = new Brimeto.Types.TU32();
            this.deviceType = new Brimeto.Types.TU8();
        }
        
        /// <summary>
        /// GetDeviceState_Response .ctor
        /// </summary>
        public GetDeviceState_Response(Brimeto.Types.TU8 stateId, Brimeto.Types.TU16 deviceAddress, Brimeto.Types.TU32 deviceSerial, Brimeto.Types.TU8 deviceType) {
            // Takes the four wrappers in wire order. None of them is null-checked.
            this.stateId = stateId;
            this.deviceAddress = deviceAddress;
            this.deviceSerial = deviceSerial;
            this.deviceType = deviceType;
        }
        
        public Brimeto.Types.TU8 StateId {
            get {
                return this.stateId;
            }
            set {
                this.stateId = value;
            }
        }
        
        public Brimeto.Types.TU16 DeviceAddress {
            get {
                return this.deviceAddress;
            }
            set {
                this.deviceAddress = value;
            }
        }
        
        public Brimeto.Types.TU32 DeviceSerial {
            get {
                return this.deviceSerial;
            }
            set {
                this.deviceSerial = value;
            }
        }
        
        public Brimeto.Types.TU8 DeviceType {
            get {
                return this.deviceType;
            }
            set {
                this.deviceType = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "GetDeviceState";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // Writes the four fields in the fixed order stateId, deviceAddress, deviceSerial,
                // deviceType. Reordering these four lines without reordering the matching reads
                // makes every later field misparse.
                stateId.ToBinaryStream(writer);
                deviceAddress.ToBinaryStream(writer);
                deviceSerial.ToBinaryStream(writer);
                deviceType.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads the four fields in the same order they are written. If the read of
                // deviceSerial throws, stateId and deviceAddress already hold new values,
                // deviceSerial and deviceType keep their old ones, and Parsed becomes Failed.
                reader.UnPack(out stateId);
                reader.UnPack(out deviceAddress);
                reader.UnPack(out deviceSerial);
                reader.UnPack(out deviceType);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// GetDeviceFirmwareVersions Func_Id=8 InterfaceId=255
    /// </summary>
    [Request]
    internal class GetDeviceFirmwareVersions_Request : DeviceRequest<GetDeviceFirmwareVersions_Request> {
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 8;
        
        /// <summary>
        /// GetDeviceFirmwareVersions_Request .ctor
        /// </summary>
        public GetDeviceFirmwareVersions_Request() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns function id 8, which lies outside the 21 to 28 range of the other messages here,
        /// so ids do not follow the order of the classes.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "GetDeviceFirmwareVersions";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        /// <summary>
        /// This request carries no fields, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // With no payload to read, parsing only marks the message Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// GetDeviceFirmwareVersions Func_Id=8 InterfaceId=255
    /// </summary>
    [Response]
    internal class GetDeviceFirmwareVersions_Response : DeviceResponse<GetDeviceFirmwareVersions_Response> {
        
        /// <summary>
        /// Carries one entry per reported firmware version. TArray controls how the count and the
        /// elements are encoded.
        /// </summary>
        private Brimeto.Types.TArray<DeviceFirmwareVersion> deviceFirmwareVersions;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 8;
        
        /// <summary>
        /// GetDeviceFirmwareVersions_Response .ctor
        /// </summary>
        public GetDeviceFirmwareVersions_Response() {
            // Starts empty, so a default response serializes as a list with no entries.
            this.deviceFirmwareVersions = new Brimeto.Types.TArray<DeviceFirmwareVersion>();
        }
        
        /// <summary>
        /// GetDeviceFirmwareVersions_Response .ctor
        /// </summary>
        public GetDeviceFirmwareVersions_Response(Brimeto.Types.TArray<DeviceFirmwareVersion> deviceFirmwareVersions) {
            this.deviceFirmwareVersions = deviceFirmwareVersions;
        }
        
        /// <summary>
        /// Converts between the public array form and the stored TArray through TArray's
        /// conversions.
        /// </summary>
        public DeviceFirmwareVersion[] DeviceFirmwareVersions {
            get {
                return ((DeviceFirmwareVersion[])(deviceFirmwareVersions));
            }
            set {
                this.deviceFirmwareVersions = ((Brimeto.Types.TArray<DeviceFirmwareVersion>)(value));
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "GetDeviceFirmwareVersions";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The whole payload is this one array.
                deviceFirmwareVersions.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Replaces the stored array with the unpacked one, then marks the message
                // Complete.
                reader.UnPack(out deviceFirmwareVersions);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// CreateSession Func_Id=24 InterfaceId=255
    /// </summary>
    [Request]
    internal class CreateSession_Request : DeviceRequest<CreateSession_Request> {
        
        /// <summary>
        /// The first field. TStringA's encoding decides how many bytes it takes, and so where
        /// sessionTimeout starts.
        /// </summary>
        private Brimeto.Types.TStringA sessionDescription;
        
        /// <summary>
        /// The second field, of the same TU32 type that JoinSession_Request uses for its own
        /// sessionTimeout.
        /// </summary>
        private Brimeto.Types.TU32 sessionTimeout;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 24;
        
        /// <summary>
        /// CreateSession_Request .ctor
        /// </summary>
        public CreateSession_Request() {
            // Both fields get default wrappers so that an unset request still writes a complete
            // payload.
            this.sessionDescription = new Brimeto.Types.TStringA();
            this.sessionTimeout = new Brimeto.Types.TU32();
        }
        
        /// <summary>
        /// CreateSession_Request .ctor
        /// </summary>
        public CreateSession_Request(Brimeto.Types.TStringA sessionDescription, Brimeto.Types.TU32 sessionTimeout) {
            // Stores the description and the timeout as given, with no null checks.
            this.sessionDescription = sessionDescription;
            this.sessionTimeout = sessionTimeout;
        }
        
        public Brimeto.Types.TStringA SessionDescription {
            get {
                return this.sessionDescription;
            }
            set {
                this.sessionDescription = value;
            }
        }
        
        public Brimeto.Types.TU32 SessionTimeout {
            get {
                return this.sessionTimeout;
            }
            set {
                this.sessionTimeout = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns function id 24, shared with CreateSession_Response.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "CreateSession";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // Writes the description first and the timeout second. Because the string's length
                // is variable, the timeout's offset depends on the description.
                sessionDescription.ToBinaryStream(writer);
                sessionTimeout.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads in write order. If the description cannot be read, sessionTimeout is never
                // read, and Parsed becomes Failed.
                reader.UnPack(out sessionDescription);
                reader.UnPack(out sessionTimeout);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// CreateSession Func_Id=24 InterfaceId=255
    /// </summary>
    [Response]
    internal class CreateSession_Response : DeviceResponse<CreateSession_Response> {
        
        /// <summary>
        /// The only payload field. It has the same TU32 type that the ResumeSession, JoinSession
        /// and TryTerminateSession requests carry as sessionId.
        /// </summary>
        private Brimeto.Types.TU32 sessionId;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 24;
        
        /// <summary>
        /// CreateSession_Response .ctor
        /// </summary>
        public CreateSession_Response() {
            // Defaults to a fresh TU32 so that ToBinaryStream works before a value is set.
            this.sessionId = new Brimeto.Types.TU32();
        }
        
        /// <summary>
        /// CreateSession_Response .ctor
        /// </summary>
        public CreateSession_Response(Brimeto.Types.TU32 sessionId) {
            this.sessionId = sessionId;
        }
        
        public Brimeto.Types.TU32 SessionId {
            get {
                return this.sessionId;
            }
            set {
                this.sessionId = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "CreateSession";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // Writes the single session id.
                sessionId.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads the id and then marks the message Complete.
                reader.UnPack(out sessionId);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// ResumeSession Func_Id=25 InterfaceId=255
    /// </summary>
    [Request]
    internal class ResumeSession_Request : DeviceRequest<ResumeSession_Request> {
        
        /// <summary>
        /// The only field of this request, written and read by itself.
        /// </summary>
        private Brimeto.Types.TU32 sessionId;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 25;
        
        /// <summary>
        /// ResumeSession_Request .ctor
        /// </summary>
        public ResumeSession_Request() {
            // A default wrapper, so the request serializes even when no id has been set.
            this.sessionId = new Brimeto.Types.TU32();
        }
        
        /// <summary>
        /// ResumeSession_Request .ctor
        /// </summary>
        public ResumeSession_Request(Brimeto.Types.TU32 sessionId) {
            this.sessionId = sessionId;
        }
        
        public Brimeto.Types.TU32 SessionId {
            get {
                return this.sessionId;
            }
            set {
                this.sessionId = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns function id 25, shared with ResumeSession_Response.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "ResumeSession";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The payload is just the session id.
                sessionId.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads the id back and sets Parsed to Complete once the read succeeds.
                reader.UnPack(out sessionId);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// ResumeSession Func_Id=25 InterfaceId=255
    /// </summary>
    [Response]
    internal class ResumeSession_Response : DeviceResponse<ResumeSession_Response> {
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 25;
        
        /// <summary>
        /// ResumeSession_Response .ctor
        /// </summary>
        public ResumeSession_Response() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "ResumeSession";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        /// <summary>
        /// The response has no fields, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// With nothing to read, this only marks the message Complete.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// JoinSession Func_Id=26 InterfaceId=255
    /// </summary>
    [Request]
    internal class JoinSession_Request : DeviceRequest<JoinSession_Request> {
        
        /// <summary>
        /// The first field, written before sessionTimeout.
        /// </summary>
        private Brimeto.Types.TU32 sessionId;
        
        /// <summary>
        /// The second field, read after sessionId.
        /// </summary>
        private Brimeto.Types.TU32 sessionTimeout;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 26;
        
        /// <summary>
        /// JoinSession_Request .ctor
        /// </summary>
        public JoinSession_Request() {
            // Default wrappers for both fields so that an unset request still serializes.
            this.sessionId = new Brimeto.Types.TU32();
            this.sessionTimeout = new Brimeto.Types.TU32();
        }
        
        /// <summary>
        /// JoinSession_Request .ctor
        /// </summary>
        public JoinSession_Request(Brimeto.Types.TU32 sessionId, Brimeto.Types.TU32 sessionTimeout) {
            // Keeps both arguments as given, with no null checks.
            this.sessionId = sessionId;
            this.sessionTimeout = sessionTimeout;
        }
        
        public Brimeto.Types.TU32 SessionId {
            get {
                return this.sessionId;
            }
            set {
                this.sessionId = value;
            }
        }
        
        public Brimeto.Types.TU32 SessionTimeout {
            get {
                return this.sessionTimeout;
            }
            set {
                this.sessionTimeout = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns function id 26, shared with JoinSession_Response.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "JoinSession";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // Writes sessionId and then sessionTimeout. ParseBinaryStream relies on this
                // order.
                sessionId.ToBinaryStream(writer);
                sessionTimeout.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads in the same order. A failed read of sessionTimeout still leaves the new
                // sessionId in place, while Parsed becomes Failed.
                reader.UnPack(out sessionId);
                reader.UnPack(out sessionTimeout);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// JoinSession Func_Id=26 InterfaceId=255
    /// </summary>
    [Response]
    internal class JoinSession_Response : DeviceResponse<JoinSession_Response> {
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 26;
        
        /// <summary>
        /// JoinSession_Response .ctor
        /// </summary>
        public JoinSession_Response() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "JoinSession";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        /// <summary>
        /// Empty payload. Nothing is written, to match a parser that reads nothing.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Marks the message Complete without consuming any bytes.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// TryTerminateSession Func_Id=27 InterfaceId=255
    /// </summary>
    [Request]
    internal class TryTerminateSession_Request : DeviceRequest<TryTerminateSession_Request> {
        
        /// <summary>
        /// The single field of this request.
        /// </summary>
        private Brimeto.Types.TU32 sessionId;
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 27;
        
        /// <summary>
        /// TryTerminateSession_Request .ctor
        /// </summary>
        public TryTerminateSession_Request() {
            // A default wrapper so that ToBinaryStream works on a fresh request.
            this.sessionId = new Brimeto.Types.TU32();
        }
        
        /// <summary>
        /// TryTerminateSession_Request .ctor
        /// </summary>
        public TryTerminateSession_Request(Brimeto.Types.TU32 sessionId) {
            this.sessionId = sessionId;
        }
        
        public Brimeto.Types.TU32 SessionId {
            get {
                return this.sessionId;
            }
            set {
                this.sessionId = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns function id 27, shared with TryTerminateSession_Response.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "TryTerminateSession";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The only thing written is the session id.
                sessionId.ToBinaryStream(writer);
            }
            catch (Exception ex) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads the id back and then marks the message Complete.
                reader.UnPack(out sessionId);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// TryTerminateSession Func_Id=27 InterfaceId=255
    /// </summary>
    [Response]
    internal class TryTerminateSession_Response : DeviceResponse<TryTerminateSession_Response> {
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 27;
        
        /// <summary>
        /// TryTerminateSession_Response .ctor
        /// </summary>
        public TryTerminateSession_Response() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "TryTerminateSession";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        /// <summary>
        /// The response has no payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Marks the message Complete without reading, and leaves the reader's position unchanged.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// GetSessionInfo Func_Id=28 InterfaceId=255
    /// </summary>
    [Request]
    internal class GetSessionInfo_Request : DeviceRequest<GetSessionInfo_Request> {
        
        /// <summary>
        /// Func_Id of this instance
        /// </summary>
        public const byte Id = 28;
        
        /// <summary>
        /// GetSessionInfo_Request .ctor
        /// </summary>
        public GetSessionInfo_Request() {
        }
        
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns function id 28. This request declares no fields.
        /// </summary>
        public override byte Func_Id {
            get {
                return Id;
            }
        }
        
        public override string Func_Name {
            get {
                return "GetSessionInfo";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return ((Brimeto.Types.TU16)(3));
            }
        }
        
        /// <summary>
        /// Writes no bytes, because the request has no payload.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Reads nothing and only marks the message Complete, matching the empty ToBinaryStream.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
