using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables {
    /// <summary>
    /// C# class for the XNPSharp device response 'SetFalseTargetRejection'.
    /// </summary>
    [Response]
    internal class SetFalseTargetRejectionResponse : DeviceResponse<SetFalseTargetRejectionResponse> {
        /// <summary>
        /// Function id (#6) of the response 'SetFalseTargetRejection'.
        /// </summary>
        public const byte FunctionId = 6;
        /// <summary>
        /// Default constructor of the response 'SetFalseTargetRejection'.
        /// </summary>
        public SetFalseTargetRejectionResponse() {
        }
        /// <summary>
        /// Gets a value indicating wheter this is an internal used device response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the function id of the response 'SetFalseTargetRejection'.
        /// </summary>
        public override byte Func_Id {
            get {
                // This must match the FunctionId constant (6).
                return 6;
            }
        }
        /// <summary>
        /// Gets the function name of the response 'SetFalseTargetRejection'.
        /// </summary>
        public override string Func_Name {
            get {
                return "SetFalseTargetRejection";
            }
        }
        /// <summary>
        /// Gets the interface id of the value group '' which this request belongs to.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                // All the requests, responses and variables here report interface id 5.
                return 5;
            }
        }
        /// <summary>
        /// Gets the default time out of the response 'SetFalseTargetRejection'.
        /// </summary>
        public override TU16 DefaultTimeOut {
            get {
                // A zero default time-out is returned here. How zero is interpreted is left to the
                // caller.
                return ((TU16)0);
            }
        }
        /// <summary>
        /// Write the serialized values onto the given Binary Stream.
        /// </summary>
        /// <param name="writer">BinaryWriter where the content will send to.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
        }
        /// <summary>
        /// The response carries no payload, so parsing reads nothing from the stream and always
        /// marks the response as parsed. The count argument is ignored.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Success;
            } catch (System.Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// C# class for the XNPSharp device request 'SetCenterOfGravityMethod'.
    /// </summary>
    [Request]
    internal class SetCenterOfGravityMethodRequest : DeviceRequest<SetCenterOfGravityMethodRequest> {
        private GravityMethod _method;
        private TU32 _parameter;
        /// <summary>
        /// Function id (#7) of the request 'SetCenterOfGravityMethod'.
        /// </summary>
        public const byte RequestId = 7;
        /// <summary>
        /// Default constructor of the request 'SetCenterOfGravityMethod'.
        /// </summary>
        public SetCenterOfGravityMethodRequest() {
            // The method defaults to the enum member with value 0, and the parameter to a default
            // TU32.
            this._method = (GravityMethod)0;
            this._parameter = new TU32();
        }
        /// <summary>
        /// Constructor of the request 'SetCenterOfGravityMethod'.
        /// </summary>
        public SetCenterOfGravityMethodRequest(GravityMethod method, TU32 parameter) {
            this._method = method;
            this._parameter = parameter;
        }
        public GravityMethod Method {
            get {
                return this._method;
            }
            set {
                this._method = value;
            }
        }
        public TU32 Parameter {
            get {
                return this._parameter;
            }
            set {
                this._parameter = value;
            }
        }
        /// <summary>
        /// Gets a value indicating wheter this is an internal used device request.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the function id of the request 'SetCenterOfGravityMethod'.
        /// </summary>
        public override byte Func_Id {
            get {
                // This must match RequestId (7) and the function id of
                // SetCenterOfGravityMethodResponse, so that each response pairs with its request.
                return 7;
            }
        }
        /// <summary>
        /// Gets the function name of the request 'SetCenterOfGravityMethod'.
        /// </summary>
        public override string Func_Name {
            get {
                return "SetCenterOfGravityMethod";
            }
        }
        /// <summary>
        /// Gets the interface id of the value group '' which this request belongs to.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 5;
            }
        }
        /// <summary>
        /// Gets the default time out of the request 'SetCenterOfGravityMethod'.
        /// </summary>
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)0);
            }
        }
        /// <summary>
        /// Write the serialized values onto the given Binary Stream.
        /// </summary>
        /// <param name="writer">BinaryWriter where the content will send to.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // The enum is written first and the parameter second. ParseBinaryStream reads them
            // back in the same order.
            try {
                TrblSerializeRoot.WriteEnum<GravityMethod>(this._method, writer);
                ((DeviceValueType)this._parameter).ToBinaryStream(writer);
            } catch (System.Exception ) {
                throw;
            }
        }
        /// <summary>
        /// Read the serialized values from the given Binary Stream.
        /// </summary>
        /// <param name="reader">BinaryReader where the content will read from.</param>
        /// <param name="count">Total number of bytes to read from the stream..</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            // Parsed becomes Success only after both fields have been read. If either read throws,
            // Parsed is set to Failed and the exception is rethrown to the caller.
            try {
                this._method = ((GravityMethod)(TrblSerializeRoot.ReadEnum<GravityMethod>(reader)));
                Globals.UnPack(reader, out this._parameter);
                Parsed = ParsedStatus.Success;
            } catch (System.Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// C# class for the XNPSharp device response 'SetCenterOfGravityMethod'.
    /// </summary>
    [Response]
    internal class SetCenterOfGravityMethodResponse : DeviceResponse<SetCenterOfGravityMethodResponse> {
        /// <summary>
        /// Function id (#7) of the response 'SetCenterOfGravityMethod'.
        /// </summary>
        public const byte FunctionId = 7;
        /// <summary>
        /// Default constructor of the response 'SetCenterOfGravityMethod'.
        /// </summary>
        public SetCenterOfGravityMethodResponse() {
        }
        /// <summary>
        /// Gets a value indicating wheter this is an internal used device response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the function id of the response 'SetCenterOfGravityMethod'.
        /// </summary>
        public override byte Func_Id {
            get {
                // This must match the request's id 7, so that the response pairs with
                // SetCenterOfGravityMethodRequest.
                return 7;
            }
        }
        /// <summary>
        /// Gets the function name of the response 'SetCenterOfGravityMethod'.
        /// </summary>
        public override string Func_Name {
            get {
                return "SetCenterOfGravityMethod";
            }
        }
        /// <summary>
        /// Gets the interface id of the value group '' which this request belongs to.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 5;
            }
        }
        /// <summary>
        /// Gets the default time out of the response 'SetCenterOfGravityMethod'.
        /// </summary>
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)0);
            }
        }
        /// <summary>
        /// Write the serialized values onto the given Binary Stream.
        /// </summary>
        /// <param name="writer">BinaryWriter where the content will send to.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
        }
        /// <summary>
        /// Empty payload: nothing is read and count is ignored, so Parsed is always Success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Success;
            } catch (System.Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// C# class for the XNPSharp device request 'SetShutterStrategy'.
    /// </summary>
    [Request]
    internal class SetShutterStrategyRequest : DeviceRequest<SetShutterStrategyRequest> {
        /// <summary>
        /// Shutter strategy to set.
        /// </summary>
        private ShutterStrategy _strategy;
        private TU8 _highThreshold;
        private TU8 _lowThreshold;
        private TU8 _interval;
        /// <summary>
        /// Function id (#8) of the request 'SetShutterStrategy'.
        /// </summary>
        public const byte RequestId = 8;
        /// <summary>
        /// Default constructor of the request 'SetShutterStrategy'.
        /// </summary>
        public SetShutterStrategyRequest() {
            this._strategy = ((ShutterStrategy)(0));
            // The high threshold defaults to 150 and the low threshold to 90, so a default-built
            // request sends 150 before 90. Keep the high value above the low one when changing
            // these.
            this._highThreshold = new TU8(((byte)(150)));
            this._lowThreshold = new TU8(((byte)(90)));
            // The interval starts as a default TU8, unlike the two thresholds, which get explicit
            // values.
            this._interval = new TU8();
        }
        /// <summary>
        /// Constructor of the request 'SetShutterStrategy'.
        /// </summary>
        public SetShutterStrategyRequest(ShutterStrategy strategy, TU8 highThreshold, TU8 lowThreshold, TU8 interval) {
            this._strategy = strategy;
            this._highThreshold = highThreshold;
            this._lowThreshold = lowThreshold;
            this._interval = interval;
        }
        /// <summary>
        /// Shutter strategy to set.
        /// </summary>
        public ShutterStrategy Strategy {
            get {
                return this._strategy;
            }
            set {
                this._strategy = value;
            }
        }
        public TU8 HighThreshold {
            get {
                return this._highThreshold;
            }
            set {
                this._highThreshold = value;
            }
        }
        public TU8 LowThreshold {
            get {
                return this._lowThreshold;
            }
            set {
                this._lowThreshold = value;
            }
        }
        public TU8 Interval {
            get {
                return this._interval;
            }
            set {
                this._interval = value;
            }
        }
        /// <summary>
        /// Gets a value indicating wheter this is an internal used device request.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the function id of the request 'SetShutterStrategy'.
        /// </summary>
        public override byte Func_Id {
            get {
                // This must match RequestId (8) and SetShutterStrategyResponse's function id.
                return 8;
            }
        }
        /// <summary>
        /// Gets the function name of the request 'SetShutterStrategy'.
        /// </summary>
        public override string Func_Name {
            get {
                return "SetShutterStrategy";
            }
        }
        /// <summary>
        /// Gets the interface id of the value group '' which this request belongs to.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 5;
            }
        }
        /// <summary>
        /// Gets the default time out of the request 'SetShutterStrategy'.
        /// </summary>
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)0);
            }
        }
        /// <summary>
        /// Write the serialized values onto the given Binary Stream.
        /// </summary>
        /// <param name="writer">BinaryWriter where the content will send to.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
            // The field order on the wire is strategy, high threshold, low threshold, interval.
            // The device side must read them in this same order.
            try {
                TrblSerializeRoot.WriteEnum<ShutterStrategy>(this._strategy, writer);
                ((DeviceValueType)this._highThreshold).ToBinaryStream(writer);
                ((DeviceValueType)this._lowThreshold).ToBinaryStream(writer);
                ((DeviceValueType)this._interval).ToBinaryStream(writer);
            } catch (System.Exception ) {
                throw;
            }
        }
    }
    /// <summary>
    /// C# class for the XNPSharp device response 'SetShutterStrategy'.
    /// </summary>
    [Response]
    internal class SetShutterStrategyResponse : DeviceResponse<SetShutterStrategyResponse> {
        /// <summary>
        /// Function id (#8) of the response 'SetShutterStrategy'.
        /// </summary>
        public const byte FunctionId = 8;
        /// <summary>
        /// Default constructor of the response 'SetShutterStrategy'.
        /// </summary>
        public SetShutterStrategyResponse() {
        }
        /// <summary>
        /// Gets a value indicating wheter this is an internal used device response.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets the function id of the response 'SetShutterStrategy'.
        /// </summary>
        public override byte Func_Id {
            get {
                // This must match the request's id 8, so that the response pairs with
                // SetShutterStrategyRequest.
                return 8;
            }
        }
        /// <summary>
        /// Gets the function name of the response 'SetShutterStrategy'.
        /// </summary>
        public override string Func_Name {
            get {
                return "SetShutterStrategy";
            }
        }
        /// <summary>
        /// Gets the interface id of the value group '' which this request belongs to.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 5;
            }
        }
        /// <summary>
        /// Gets the default time out of the response 'SetShutterStrategy'.
        /// </summary>
        public override TU16 DefaultTimeOut {
            get {
                return ((TU16)0);
            }
        }
        /// <summary>
        /// Write the serialized values onto the given Binary Stream.
        /// </summary>
        /// <param name="writer">BinaryWriter where the content will send to.</param>
        public override void ToBinaryStream(BinaryWriter writer) {
        }
        /// <summary>
        /// Empty payload: nothing is read and count is ignored, so Parsed is always Success.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Parsed = ParsedStatus.Success;
            } catch (System.Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// C# class for the XNPSharp device variable type holding a single boolean value.
    /// </summary>
    [Variable]
    internal class BoolVariable : VariableType {
        private TBool _value;
        /// <summary>
        /// Variable id (#1281) of the variable.
        /// </summary>
        public const ushort VariableId = 1281;
        public BoolVariable() {
            this._value = new TBool();
        }
        public BoolVariable(TBool value) {
            this._value = value;
        }
        public TBool Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        public override ushort Variable_Id {
            get {
                // This must equal the VariableId constant (1281), since both identify the same
                // variable.
                return 1281;
            }
        }
        public override ushort Category {
            // All four variables share category 1 and are told apart by Variable_Id.
            get {
                return 1;
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 5;
            }
        }
        /// <summary>
        /// Every instance returns the same hash code, even though Equals compares field values.
        /// This keeps the Equals/GetHashCode contract for values that are mutable through their
        /// setters, but all instances fall into one hash bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // For an object of any other runtime type, including a subclass, the decision passes
            // to the base Equals. So equality between a BoolVariable and a derived instance
            // depends on the base rule, not on _value.
            if ((obj.GetType() != typeof(BoolVariable))) {
                return base.Equals(obj);
            }
            BoolVariable type = ((BoolVariable)(obj));
            if (this._value.Equals(type._value)) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Two nulls are equal and a null on the left is unequal to anything else. A null on the
        /// right reaches Equals, which returns false for null.
        /// </summary>
        public static bool operator ==(BoolVariable a, BoolVariable b) {
            if (((object)(a) == null)) {
                if (((object)(b) == null)) {
                    return true;
                }
            }
            if (((object)(a) == null)) {
                return false;
            }
            return a.Equals(b);
        }
        /// <summary>
        /// Defined as the negation of == so that the two operators can never disagree.
        /// </summary>
        public static bool operator !=(BoolVariable a, BoolVariable b) {
            return !(a == b);
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                ((DeviceValueType)this._value).ToBinaryStream(writer);
            } catch (System.Exception ) {
                throw;
            }
        }
        /// <summary>
        /// A single TBool is read. On any read failure Parsed is set to Failed and the exception
        /// propagates.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this._value);
                Parsed = ParsedStatus.Success;
            } catch (System.Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// C# class for the XNPSharp device variable type holding two float values.
    /// </summary>
    [Variable]
    internal class TwoFloatVariable : VariableType {
        private TD32 _first;
        private TD32 _second;
        /// <summary>
        /// Variable id (#1282) of the variable.
        /// </summary>
        public const ushort VariableId = 1282;
        public TwoFloatVariable() {
            // The defaults are 375 for the first value and 239 for the second. These are what a
            // default-built instance sends.
            this._first = new TD32(375f);
            this._second = new TD32(239f);
        }
        public TwoFloatVariable(TD32 first, TD32 second) {
            this._first = first;
            this._second = second;
        }
        public TD32 First {
            get {
                return this._first;
            }
            set {
                this._first = value;
            }
        }
        public TD32 Second {
            get {
                return this._second;
            }
            set {
                this._second = value;
            }
        }
        public override ushort Variable_Id {
            get {
                // This must equal the VariableId constant (1282).
                return 1282;
            }
        }
        public override ushort Category {
            get {
                return 1;
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 5;
            }
        }
        /// <summary>
        /// Constant hash code, so instances whose fields change through the setters still hash
        /// consistently with Equals. The cost is that all instances share a single bucket in hashed
        /// collections.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // An exact runtime type match is required before fields are compared. Anything else,
            // including subclasses, is decided by the base Equals.
            if ((obj.GetType() != typeof(TwoFloatVariable))) {
                return base.Equals(obj);
            }
            TwoFloatVariable type = ((TwoFloatVariable)(obj));
            // Both floats are compared through object.Equals on the boxed TD32 values. A
            // difference in either one makes the instances unequal.
            if (((object)(this._first)).Equals(((object)(type._first)))) {
                if (((object)(this._second)).Equals(((object)(type._second)))) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Two nulls compare equal. A left-hand null against a non-null is false, and a right-hand
        /// null is rejected by Equals.
        /// </summary>
        public static bool operator ==(TwoFloatVariable a, TwoFloatVariable b) {
            if (((object)(a) == null)) {
                if (((object)(b) == null)) {
                    return true;
                }
            }
            if (((object)(a) == null)) {
                return false;
            }
            return a.Equals(b);
        }
        public static bool operator !=(TwoFloatVariable a, TwoFloatVariable b) {
            return !(a == b);
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                ((DeviceValueType)this._first).ToBinaryStream(writer);
                ((DeviceValueType)this._second).ToBinaryStream(writer);
            } catch (System.Exception ) {
                throw;
            }
        }
        /// <summary>
        /// The first value must be read before the second, matching the write order in
        /// ToBinaryStream.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this._first);
                Globals.UnPack(reader, out this._second);
                Parsed = ParsedStatus.Success;
            } catch (System.Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// C# class for the XNPSharp device variable type holding several values.
    /// </summary>
    [Variable]
    internal class MultiValueVariable : VariableType {
        private TU32 _timestamp;
        private TU32 _code;
        private TD32 _offset;
        private TD32 _scale;
        private TU32 _limit;
        /// <summary>
        /// Variable id (#1283) of the variable.
        /// </summary>
        public const ushort VariableId = 1283;
        /// <summary>
        /// Every field starts at zero, so a fresh instance compares equal to any other fresh
        /// instance.
        /// </summary>
        public MultiValueVariable() {
            this._timestamp = new TU32(0u);
            this._code = new TU32(0u);
            this._offset = new TD32(0f);
            this._scale = new TD32(0f);
            this._limit = new TU32(0u);
        }
        public MultiValueVariable(TU32 timestamp, TU32 code, TD32 offset, TD32 scale, TU32 limit) {
            this._timestamp = timestamp;
            this._code = code;
            this._offset = offset;
            this._scale = scale;
            this._limit = limit;
        }
        public TU32 Timestamp {
            get {
                return this._timestamp;
            }
            set {
                this._timestamp = value;
            }
        }
        public TU32 Code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        public TD32 Offset {
            get {
                return this._offset;
            }
            set {
                this._offset = value;
            }
        }
        public TD32 Scale {
            get {
                return this._scale;
            }
            set {
                this._scale = value;
            }
        }
        public TU32 Limit {
            get {
                return this._limit;
            }
            set {
                this._limit = value;
            }
        }
        public override ushort Variable_Id {
            get {
                // This must equal the VariableId constant (1283).
                return 1283;
            }
        }
        public override ushort Category {
            get {
                return 1;
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 5;
            }
        }
        /// <summary>
        /// Constant hash code, matching the field-wise Equals even after mutation through the
        /// setters. All instances collide in hashed collections.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // Fields are compared only when the runtime type is exactly MultiValueVariable. Other
            // types fall back to the base Equals.
            if ((obj.GetType() != typeof(MultiValueVariable))) {
                return base.Equals(obj);
            }
            MultiValueVariable type = ((MultiValueVariable)(obj));
            // All five fields must match for equality, compared in declaration order. The first
            // mismatch returns false.
            if (((object)(this._timestamp)).Equals(((object)(type._timestamp)))) {
                if (((object)(this._code)).Equals(((object)(type._code)))) {
                    if (((object)(this._offset)).Equals(((object)(type._offset)))) {
                        if (((object)(this._scale)).Equals(((object)(type._scale)))) {
                            if (((object)(this._limit)).Equals(((object)(type._limit)))) {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Two nulls compare equal. A left-hand null against a non-null is false, and a right-hand
        /// null is rejected by Equals.
        /// </summary>
        public static bool operator ==(MultiValueVariable a, MultiValueVariable b) {
            if (((object)(a) == null)) {
                if (((object)(b) == null)) {
                    return true;
                }
            }
            if (((object)(a) == null)) {
                return false;
            }
            return a.Equals(b);
        }
        public static bool operator !=(MultiValueVariable a, MultiValueVariable b) {
            return !(a == b);
        }
        /// <summary>
        /// Reads five fields in a fixed order: timestamp, code, offset, scale, limit. A sender must
        /// write them in this same order, or every later field is read from the wrong bytes. No
        /// ToBinaryStream override is shown for this type, so whatever the base class writes is
        /// what goes out.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this._timestamp);
                Globals.UnPack(reader, out this._code);
                Globals.UnPack(reader, out this._offset);
                Globals.UnPack(reader, out this._scale);
                Globals.UnPack(reader, out this._limit);
                Parsed = ParsedStatus.Success;
            } catch (System.Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// C# class for the XNPSharp device variable type holding a single float value.
    /// </summary>
    [Variable]
    internal class FloatVariable : VariableType {
        private TD32 _value;
        /// <summary>
        /// Variable id (#1284) of the variable.
        /// </summary>
        public const ushort VariableId = 1284;
        public FloatVariable() {
            this._value = new TD32();
        }
        public FloatVariable(TD32 value) {
            this._value = value;
        }
        public TD32 Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
        public override ushort Variable_Id {
            get {
                // This must equal the VariableId constant (1284).
                return 1284;
            }
        }
        public override ushort Category {
            get {
                return 1;
            }
        }
        public override byte Func_InterfaceId {
            get {
                return 5;
            }
        }
        /// <summary>
        /// Constant hash code, consistent with the value-based Equals after Value is changed. All
        /// instances collide in hashed collections.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            // Value is compared only for an exact FloatVariable runtime type. Other types fall
            // back to the base Equals.
            if ((obj.GetType() != typeof(FloatVariable))) {
                return base.Equals(obj);
            }
            FloatVariable type = ((FloatVariable)(obj));
            if (((object)(this._value)).Equals(((object)(type._value)))) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Two nulls compare equal. A left-hand null against a non-null is false, and a right-hand
        /// null is rejected by Equals.
        /// </summary>
        public static bool operator ==(FloatVariable a, FloatVariable b) {
            if (((object)(a) == null)) {
                if (((object)(b) == null)) {
                    return true;
                }
            }
            if (((object)(a) == null)) {
                return false;
            }
            return a.Equals(b);
        }
        public static bool operator !=(FloatVariable a, FloatVariable b) {
            return !(a == b);
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                ((DeviceValueType)this._value).ToBinaryStream(writer);
            } catch (System.Exception ) {
                throw;
            }
        }
        /// <summary>
        /// A single TD32 is read. On any read failure Parsed is set to Failed and the exception
        /// propagates.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out this._value);
                Parsed = ParsedStatus.Success;
            } catch (System.Exception ) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
