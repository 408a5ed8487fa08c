/*
 * Defines the request and reply message classes for supervisor functions 29, 31, 32, 33 and 34,
 * and the request for 35. Each class pairs a function id with its payload fields and their binary
 * encoding, and a request and its reply carry the same Id constant. Every class reports the same
 * kind of metadata (Func_Id, Func_Name, interface id 255, IsInternal false, DefaultTimeOut) to the
 * DeviceRequest or DeviceResponse base. ToBinaryStream writes fields in a fixed order and
 * ParseBinaryStream reads them back in that same order, so the two must always change together.
 * Parsing sets Parsed to Complete after the last field, or to Failed before rethrowing any error.
 */
namespace Brimeto.Core.Supervisor {
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    
    
    /// <summary>
    /// Request for function 29, AbandonSession. Its payload is a single TU32 session id.
    /// </summary>
    [Request()]
    internal class AbandonSession_Request : DeviceRequest<AbandonSession_Request> {
        
        /// <summary>
        /// Sole payload field. The parameterless constructor gives it a new TU32, so a request
        /// built without arguments still has a value to serialize.
        /// </summary>
        private TU32 sessionId;
        
        public const byte Id = 29;
        
        public AbandonSession_Request() {
            this.sessionId = new TU32();
        }
        
        public AbandonSession_Request(TU32 sessionId) {
            this.sessionId = sessionId;
        }
        
        public TU32 SessionId {
            get {
                return this.sessionId;
            }
            set {
                this.sessionId = value;
            }
        }
        
        /// <summary>
        /// The DefaultValue(false) attribute matches the constant the getter returns. Tools that
        /// read System.ComponentModel attributes therefore see this property at its default.
        /// </summary>
        [DefaultValueAttribute(false)]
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
                return "AbandonSession";
            }
        }
        
        /// <summary>
        /// Every class in this file returns the same interface id, 255.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        /// <summary>
        /// Shared by most functions here. GetSystemTime uses 2 and ReadDeviceTraceSettings uses 5.
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The wire form is just the encoded TU32. ParseBinaryStream must read exactly one
                // TU32 to stay symmetric with this.
                this.SessionId.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // The count argument is ignored. The reader must already sit at the start of the
                // payload, and exactly one TU32 is taken from it.
                Globals.UnPack<TU32>(reader, out this.sessionId);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                // Parsed is set to Failed first. Then the bare throw passes the original exception
                // on unchanged, with its stack trace intact.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reply for function 29, sharing Id 29 with AbandonSession_Request. Its payload is one TU32
    /// exposed as NewOwnerAddress.
    /// </summary>
    [Response()]
    internal class AbandonSession_Response : DeviceResponse<AbandonSession_Response> {
        
        private TU32 newOwnerAddress;
        
        public const byte Id = 29;
        
        public AbandonSession_Response() {
            this.newOwnerAddress = new TU32();
        }
        
        public AbandonSession_Response(TU32 newOwnerAddress) {
            this.newOwnerAddress = newOwnerAddress;
        }
        
        public TU32 NewOwnerAddress {
            get {
                return this.newOwnerAddress;
            }
            set {
                this.newOwnerAddress = value;
            }
        }
        
        [DefaultValueAttribute(false)]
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
                return "AbandonSession";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                this.NewOwnerAddress.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // The value goes straight into the backing field through the out parameter, so the
                // NewOwnerAddress setter is not called while parsing.
                Globals.UnPack<TU32>(reader, out this.newOwnerAddress);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request for function 31, GetUnlockAccessCode. Its payload is one InstrumentAccessLevel enum
    /// value rather than a T-type.
    /// </summary>
    [Request()]
    internal class GetUnlockAccessCode_Request : DeviceRequest<GetUnlockAccessCode_Request> {
        
        private InstrumentAccessLevel level;
        
        public const byte Id = 31;
        
        public GetUnlockAccessCode_Request() {
            // A request built without arguments serializes the Locked level unless Level is set
            // afterwards.
            this.level = Brimeto.Core.CommonTypes.InstrumentAccessLevel.Locked;
        }
        
        public GetUnlockAccessCode_Request(InstrumentAccessLevel level) {
            this.level = level;
        }
        
        public InstrumentAccessLevel Level {
            get {
                return this.level;
            }
            set {
                this.level = value;
            }
        }
        
        [DefaultValueAttribute(false)]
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
                return "GetUnlockAccessCode";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The enum is encoded by TrblSerializeRoot.WriteEnum rather than by a
                // ToBinaryStream method of its own. TrblSerializeRoot.ReadEnum in
                // ParseBinaryStream is its counterpart, and the two must stay paired.
                TrblSerializeRoot.WriteEnum<InstrumentAccessLevel>(this.Level, writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // ReadEnum's result is cast back to InstrumentAccessLevel and stored through the
                // Level property.
                this.Level = ((InstrumentAccessLevel)(TrblSerializeRoot.ReadEnum<InstrumentAccessLevel>(reader)));
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reply for function 31. Its payload is a single TU32 exposed as Code.
    /// </summary>
    [Response()]
    internal class GetUnlockAccessCode_Response : DeviceResponse<GetUnlockAccessCode_Response> {
        
        private TU32 code;
        
        public const byte Id = 31;
        
        public GetUnlockAccessCode_Response() {
            this.code = new TU32();
        }
        
        public GetUnlockAccessCode_Response(TU32 code) {
            this.code = code;
        }
        
        public TU32 Code {
            get {
                return this.code;
            }
            set {
                this.code = value;
            }
        }
        
        [DefaultValueAttribute(false)]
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
                return "GetUnlockAccessCode";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                this.Code.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads one TU32 directly into the backing field, mirroring the single write in
                // ToBinaryStream.
                Globals.UnPack<TU32>(reader, out this.code);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request for function 32, GetCapabilitiesEx. It carries three fields, encoded in the order
    /// Actual, Type, capIds.
    /// </summary>
    [Request()]
    internal class GetCapabilitiesEx_Request : DeviceRequest<GetCapabilitiesEx_Request> {
        
        private TBool actual;
        
        private CapabilityType type;
        
        /// <summary>
        /// Backing store for CapIds. Serialization always works on this TArray, while the public
        /// property converts it to and from a plain TU16 array.
        /// </summary>
        private TArray<TU16> capIds;
        
        public const byte Id = 32;
        
        public GetCapabilitiesEx_Request() {
            this.actual = new TBool();
            this.type = Brimeto.Core.CommonTypes.CapabilityType.None;
            // Each default is a fresh object or None, so ToBinaryStream has all three fields to
            // write even if no property was set.
            this.capIds = new TArray<TU16>();
        }
        
        public GetCapabilitiesEx_Request(TBool actual, CapabilityType type, TArray<TU16> capIds) {
            this.actual = actual;
            this.type = type;
            this.capIds = capIds;
        }
        
        public TBool Actual {
            get {
                return this.actual;
            }
            set {
                this.actual = value;
            }
        }
        
        public CapabilityType Type {
            get {
                return this.type;
            }
            set {
                this.type = value;
            }
        }
        
        /// <summary>
        /// Callers work with TU16[], while the class keeps a TArray&lt;TU16&gt;. The getter and
        /// setter depend on the explicit conversions that TArray defines between the two.
        /// </summary>
        public TU16[] CapIds {
            get {
                return ((TU16[])(this.capIds));
            }
            set {
                this.capIds = ((TArray<TU16>)(value));
            }
        }
        
        [DefaultValueAttribute(false)]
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
                return "GetCapabilitiesEx";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                this.Actual.ToBinaryStream(writer);
                // Type sits between Actual and capIds on the wire. ParseBinaryStream reads a
                // TBool, then the enum, then the TArray in that same order, so any reordering must
                // be made in both methods.
                TrblSerializeRoot.WriteEnum<CapabilityType>(this.Type, writer);
                this.capIds.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Globals.UnPack<TBool>(reader, out this.actual);
                // The enum is read with ReadEnum and cast back to CapabilityType, as
                // GetUnlockAccessCode_Request does for its level.
                this.Type = ((CapabilityType)(TrblSerializeRoot.ReadEnum<CapabilityType>(reader)));
                // The array is unpacked last. How its element count is encoded is left entirely to
                // TArray and UnPack.
                Globals.UnPack<TArray<TU16>>(reader, out this.capIds);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reply for function 32. Its payload is one TArray&lt;CapabilityV2&gt;, exposed to callers as
    /// CapabilityV2[] through the same cast pattern as the request's CapIds.
    /// </summary>
    [Response()]
    internal class GetCapabilitiesEx_Response : DeviceResponse<GetCapabilitiesEx_Response> {
        
        private TArray<CapabilityV2> caps;
        
        public const byte Id = 32;
        
        public GetCapabilitiesEx_Response() {
            this.caps = new TArray<CapabilityV2>();
        }
        
        public GetCapabilitiesEx_Response(TArray<CapabilityV2> caps) {
            this.caps = caps;
        }
        
        public CapabilityV2[] Caps {
            get {
                return ((CapabilityV2[])(this.caps));
            }
            set {
                this.caps = ((TArray<CapabilityV2>)(value));
            }
        }
        
        [DefaultValueAttribute(false)]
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
                return "GetCapabilitiesEx";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                this.caps.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // The whole reply is this one array. Nothing follows it on the wire.
                Globals.UnPack<TArray<CapabilityV2>>(reader, out this.caps);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request for function 33, SetSystemTime. Its payload is one TSyncTime value.
    /// </summary>
    [Request()]
    internal class SetSystemTime_Request : DeviceRequest<SetSystemTime_Request> {
        
        private TSyncTime systemTime;
        
        public const byte Id = 33;
        
        public SetSystemTime_Request() {
            this.systemTime = new TSyncTime();
        }
        
        public SetSystemTime_Request(TSyncTime systemTime) {
            this.systemTime = systemTime;
        }
        
        public TSyncTime SystemTime {
            get {
                return this.systemTime;
            }
            set {
                this.systemTime = value;
            }
        }
        
        [DefaultValueAttribute(false)]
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
                return "SetSystemTime";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                this.SystemTime.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads a single TSyncTime, matching the single write in ToBinaryStream.
                Globals.UnPack<TSyncTime>(reader, out this.systemTime);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reply for function 33. It has no payload fields and serves only as the paired response.
    /// </summary>
    [Response()]
    internal class SetSystemTime_Response : DeviceResponse<SetSystemTime_Response> {
        
        public const byte Id = 33;
        
        public SetSystemTime_Response() {
        }
        
        [DefaultValueAttribute(false)]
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
                return "SetSystemTime";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 3;
            }
        }
        
        /// <summary>
        /// The empty body means this reply encodes to zero bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Nothing is read from the stream, so Parsed becomes Complete straight away,
                // whatever count is passed.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request for function 34, GetSystemTime, with no payload. Its DefaultTimeOut is 2, compared
    /// with 3 for most functions here.
    /// </summary>
    [Request()]
    internal class GetSystemTime_Request : DeviceRequest<GetSystemTime_Request> {
        
        public const byte Id = 34;
        
        public GetSystemTime_Request() {
        }
        
        [DefaultValueAttribute(false)]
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
                return "GetSystemTime";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 2;
            }
        }
        
        /// <summary>
        /// The request encodes to zero bytes, so the function id alone identifies it.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Reply for function 34. It carries a TSyncTime followed by eight separate TU32 calendar
    /// fields.
    /// </summary>
    [Response()]
    internal class GetSystemTime_Response : DeviceResponse<GetSystemTime_Response> {
        
        /// <summary>
        /// The TSyncTime and the eight TU32 fields are stored independently. Nothing in this class
        /// derives one from the others or checks that they agree.
        /// </summary>
        private TSyncTime systemTime;
        
        private TU32 year;
        
        private TU32 month;
        
        /// <summary>
        /// dayOfWeek lies between month and day, and that is also its position on the wire.
        /// </summary>
        private TU32 dayOfWeek;
        
        private TU32 day;
        
        private TU32 hour;
        
        private TU32 minute;
        
        private TU32 second;
        
        private TU32 milliSecond;
        
        public const byte Id = 34;
        
        /// <summary>
        /// Every field gets a fresh instance, so a reply built without arguments can be serialized
        /// without first setting each property.
        /// </summary>
        public GetSystemTime_Response() {
            this.systemTime = new TSyncTime();
            this.year = new TU32();
            this.month = new TU32();
            this.dayOfWeek = new TU32();
            this.day = new TU32();
            this.hour = new TU32();
            this.minute = new TU32();
            this.second = new TU32();
            this.milliSecond = new TU32();
        }
        
        /// <summary>
        /// Parameters are listed in the same order as the wire layout: systemTime, year, month,
        /// dayOfWeek, day, hour, minute, second, milliSecond.
        /// </summary>
        public GetSystemTime_Response(TSyncTime systemTime, TU32 year, TU32 month, TU32 dayOfWeek, TU32 day, TU32 hour, TU32 minute, TU32 second, TU32 milliSecond) {
            this.systemTime = systemTime;
            this.year = year;
            this.month = month;
            this.dayOfWeek = dayOfWeek;
            this.day = day;
            this.hour = hour;
            this.minute = minute;
            this.second = second;
            this.milliSecond = milliSecond;
        }
        
        public TSyncTime SystemTime {
            get {
                return this.systemTime;
            }
            set {
                this.systemTime = value;
            }
        }
        
        public TU32 Year {
            get {
                return this.year;
            }
            set {
                this.year = value;
            }
        }
        
        public TU32 Month {
            get {
                return this.month;
            }
            set {
                this.month = value;
            }
        }
        
        public TU32 DayOfWeek {
            get {
                return this.dayOfWeek;
            }
            set {
                this.dayOfWeek = value;
            }
        }
        
        public TU32 Day {
            get {
                return this.day;
            }
            set {
                this.day = value;
            }
        }
        
        public TU32 Hour {
            get {
                return this.hour;
            }
            set {
                this.hour = value;
            }
        }
        
        public TU32 Minute {
            get {
                return this.minute;
            }
            set {
                this.minute = value;
            }
        }
        
        public TU32 Second {
            get {
                return this.second;
            }
            set {
                this.second = value;
            }
        }
        
        public TU32 MilliSecond {
            get {
                return this.milliSecond;
            }
            set {
                this.milliSecond = value;
            }
        }
        
        [DefaultValueAttribute(false)]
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
                return "GetSystemTime";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 2;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // Writes one TSyncTime and then eight TU32 values in a fixed order. If a reader
                // skipped DayOfWeek, the day would land in dayOfWeek and every later field would
                // shift by one.
                this.SystemTime.ToBinaryStream(writer);
                this.Year.ToBinaryStream(writer);
                this.Month.ToBinaryStream(writer);
                this.DayOfWeek.ToBinaryStream(writer);
                this.Day.ToBinaryStream(writer);
                this.Hour.ToBinaryStream(writer);
                this.Minute.ToBinaryStream(writer);
                this.Second.ToBinaryStream(writer);
                this.MilliSecond.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Mirrors ToBinaryStream field for field, unpacking straight into the backing
                // fields. If one UnPack call throws, the fields already read keep their new values
                // while Parsed becomes Failed.
                Globals.UnPack<TSyncTime>(reader, out this.systemTime);
                Globals.UnPack<TU32>(reader, out this.year);
                Globals.UnPack<TU32>(reader, out this.month);
                Globals.UnPack<TU32>(reader, out this.dayOfWeek);
                Globals.UnPack<TU32>(reader, out this.day);
                Globals.UnPack<TU32>(reader, out this.hour);
                Globals.UnPack<TU32>(reader, out this.minute);
                Globals.UnPack<TU32>(reader, out this.second);
                Globals.UnPack<TU32>(reader, out this.milliSecond);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request for function 35, ReadDeviceTraceSettings. Its payload is a TU8 DeviceType followed
    /// by a TU32 DeviceSerial, and its DefaultTimeOut of 5 is the longest in this file.
    /// </summary>
    [Request()]
    internal class ReadDeviceTraceSettings_Request : DeviceRequest<ReadDeviceTraceSettings_Request> {
        
        private TU8 deviceType;
        
        private TU32 deviceSerial;
        
        public const byte Id = 35;
        
        public ReadDeviceTraceSettings_Request() {
            // Both fields get fresh instances, so a request built without arguments still writes a
            // TU8 and a TU32.
            this.deviceType = new TU8();
            this.deviceSerial = new TU32();
        }
        
        public ReadDeviceTraceSettings_Request(TU8 deviceType, TU32 deviceSerial) {
            this.deviceType = deviceType;
            this.deviceSerial = deviceSerial;
        }
        
        public TU8 DeviceType {
            get {
                return this.deviceType;
            }
            set {
                this.deviceType = value;
            }
        }
        
        public TU32 DeviceSerial {
            get {
                return this.deviceSerial;
            }
            set {
                this.deviceSerial = value;
            }
        }
        
        [DefaultValueAttribute(false)]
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
                return "ReadDeviceTraceSettings";
            }
        }
        
        public override byte Func_InterfaceId {
            get {
                return 255;
            }
        }
        
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 5;
            }
        }
        
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                // The TU8 is written before the TU32. The payload is the encoded TU8 immediately
                // followed by the encoded TU32, with no separator.
                this.DeviceType.ToBinaryStream(writer);
                this.DeviceSerial.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }
        
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                // Reads the TU8 and then the TU32, the same order ToBinaryStream uses. Reversing
                // either method would misread both fields.
                Globals.UnPack<TU8>(reader, out this.deviceType);
                Globals.UnPack<TU32>(reader, out this.deviceSerial);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
