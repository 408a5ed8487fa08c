/*
 * Defines the wire messages for one device interface, id 0x0E, which every class here reports: one
 * server event, ten requests and ten responses. Each request is matched by a response with the
 * same MessageId and Func_Name. A caller fills a message through its constructor or properties.
 * ToBinaryStream writes the payload fields in declaration order, and where a class defines
 * ParseBinaryStream it reads the same fields back in that same order, so the two methods must
 * change together. Every parse sets Parsed to Complete only after all reads succeed, or to
 * CompleteWithExceptions just before rethrowing.
 */
using System;
using System.Linq;

using Brimeto.Types;

namespace App.Variables {
    /// <summary>
    /// Server event 0x13 whose payload is three fields written in a fixed order: the tick time, the
    /// offset value, then the connection mode. The class only writes this payload.
    /// </summary>
    [Brimeto.Types.DeviceEvent]
    internal class ScanComplete4Event : Brimeto.Types.Devices.DeviceEventFromServer<ScanComplete4Event> {

        /// <summary>
        /// Backs the Id property and is the first field written to the payload.
        /// </summary>
        private TU32 meas_tick_time;
        /// <summary>
        /// Backs the Settings property and is written second, through Offset64Value's own
        /// ToBinaryStream.
        /// </summary>
        private Offset64Value meas_polar;
        /// <summary>
        /// Backs the Mode property and is written last, as an enum through
        /// TrblSerializeRoot.WriteEnum.
        /// </summary>
        private ConnectionMode meas_quality;

        /// <summary>
        /// Returned by Func_Id. 0x13 lies outside the 0x01 to 0x0D range used by the request and
        /// response messages in this file, so the event id cannot match any of their MessageId
        /// values.
        /// </summary>
        public const byte EventId = 0x13;

        /// <summary>
        /// Gives every field a starting value, so an event built this way and serialized straight
        /// away still writes all three fields instead of failing on an unset one.
        /// </summary>
        public ScanComplete4Event() {
            meas_tick_time = new TU32();
            meas_polar = new Offset64Value();

            meas_quality = ConnectionMode.Type_0;
        }

        /// <summary>
        /// Stores the three arguments without checking them, so the caller alone decides each value
        /// that ToBinaryStream will later write.
        /// </summary>
        public ScanComplete4Event(TU32 meas_tick_time, Offset64Value meas_polar, ConnectionMode meas_quality) {
            this.meas_tick_time = meas_tick_time;
            this.meas_polar = meas_polar;
            this.meas_quality = meas_quality;
        }

        /// <summary>
        /// Id reads and writes meas_tick_time. Nothing ties it to any other identifier in the
        /// class, and Func_Id is separate.
        /// </summary>
        public TU32 Id {
            get {
                return meas_tick_time;
            }
            set {
                meas_tick_time = value;
            }
        }
        /// <summary>
        /// Settings exposes meas_polar, the Offset64Value written second.
        /// </summary>
        public Offset64Value Settings {
            get {
                return meas_polar;
            }
            set {
                meas_polar = value;
            }
        }
        /// <summary>
        /// Mode exposes meas_quality, the enum written last.
        /// </summary>
        public ConnectionMode Mode {
            get {
                return meas_quality;
            }
            set {
                meas_quality = value;
            }
        }

        public override byte Func_Id {
            get {
                return EventId;
            }
        }

        /// <summary>
        /// The DefaultValue attribute and the getter both give false, so tools that read the
        /// attribute and code that reads the property see the same value. This pattern repeats on
        /// every class in this file.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override string Func_Name {
            get {
                return "ScanComplete4";
            }
        }

        /// <summary>
        /// Interface id 0x0E, the same value every message class in this file returns from
        /// Func_InterfaceId.
        /// </summary>
        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        /// <summary>
        /// The write order is tick time, offset value, connection mode. Anything decoding this
        /// event must take the fields in that order, because reordering these calls changes which
        /// bytes land where.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // meas_tick_time is cast to DeviceValueType before its ToBinaryStream is called. The
            // bare throw in the catch rethrows with the original stack trace, and bytes already
            // written before a failure stay in the writer.
            try {
                ((Brimeto.Types.Devices.DeviceValueType)meas_tick_time).ToBinaryStream(writer);
                meas_polar.ToBinaryStream(writer);
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<ConnectionMode>(this.meas_quality, writer);

            } catch (System.Exception) {
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x0C carrying a single DeviceModeValue. It is the only request here whose
    /// DefaultTimeOut is not 0.
    /// </summary>
    [Brimeto.Types.Request]
    internal class SetActiveTargetPrismRequest : Brimeto.Types.Devices.DeviceRequest<SetActiveTargetPrismRequest> { 
    
        /// <summary>
        /// Backs the Target property. It is the whole payload of this request.
        /// </summary>
        private DeviceModeValue data_enum;

        /// <summary>
        /// Same value as SetActiveTargetPrismResponse.MessageId, and that shared id is what pairs
        /// the two classes.
        /// </summary>
        public const byte MessageId = 0x0C;

        /// <summary>
        /// Starts with a new DeviceModeValue instead of leaving the field unset, so a default-built
        /// request can call data_enum.ToBinaryStream directly.
        /// </summary>
        public SetActiveTargetPrismRequest() {
            data_enum = new DeviceModeValue();
        }

        /// <summary>
        /// Keeps the passed value as the target; it is not copied or checked here.
        /// </summary>
        public SetActiveTargetPrismRequest(DeviceModeValue num) {
            data_enum = num;
        }

        public DeviceModeValue Target {
            get {
                return data_enum;
            }
            set {
                data_enum = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "SetActiveTargetPrism";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        /// <summary>
        /// Returns 5. Every other request and response in this file returns 0, apart from the
        /// matching SetActiveTargetPrismResponse.
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 5;
            }
        }

        /// <summary>
        /// The whole payload is delegated to DeviceModeValue's own writer, so the byte layout is
        /// defined by that type.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {

            try {
                data_enum.ToBinaryStream(writer);

            } catch (System.Exception) {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            // Reads through Globals.UnPack, whose out parameter replaces data_enum with a newly
            // unpacked value. That read must consume exactly the bytes
            // DeviceModeValue.ToBinaryStream produces, or later readers of the stream start at the
            // wrong offset.
            try {

                //
                // Parse data from the driver
                //
                Globals.UnPack<DeviceModeValue>(reader, out data_enum);
                // Complete is set only after UnPack returns, so a stream that was read halfway
                // never reports Complete.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                // The status is recorded before the rethrow, so a caller that catches the
                // exception can still inspect Parsed. data_enum keeps its previous value unless
                // UnPack had already assigned its out parameter.
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledgement for request 0x0C with an empty payload: nothing is written and parsing reads
    /// no bytes.
    /// </summary>
    [Brimeto.Types.Response]
    internal class SetActiveTargetPrismResponse : Brimeto.Types.Devices.DeviceResponse<SetActiveTargetPrismResponse> {

        public const byte MessageId = 0x0C;

        public SetActiveTargetPrismResponse() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "SetActiveTargetPrism";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        /// <summary>
        /// Uses the same timeout of 5 as SetActiveTargetPrismRequest.
        /// </summary>
        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 5;
            }
        }

        /// <summary>
        /// Left empty because the response holds no fields, so this method writes zero bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Reads nothing from reader and marks the response Complete at once, so any body bytes are
        /// not consumed here.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            } catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x03 whose payload is two enums: the tracking mode first, then the status kind.
    /// </summary>
    [Brimeto.Types.Request]
    internal class StartTrackingRequest2 : Brimeto.Types.Devices.DeviceRequest<StartTrackingRequest2> { 
    
        /// <summary>
        /// Backs the Mode property and is written first.
        /// </summary>
        private TrackingMode3 access_mode;
        /// <summary>
        /// Backs the Target property and is written second.
        /// </summary>
        private StatusKind measure_mode;

        public const byte MessageId = 0x03;

        /// <summary>
        /// access_mode takes the zero value of TrackingMode3 through default, while measure_mode is
        /// set to the named member StatusKind.Type_0.
        /// </summary>
        public StartTrackingRequest2() {
            access_mode = default(TrackingMode3);
            measure_mode = StatusKind.Type_0;
        }

        /// <summary>
        /// Parameters arrive in payload order, tracking mode then status kind, and are stored
        /// unchecked.
        /// </summary>
        public StartTrackingRequest2(TrackingMode3 am, StatusKind mm) {
            access_mode = am;
            measure_mode = mm;
        }

        public TrackingMode3 Mode {
            get {
                return access_mode;
            }
            set {
                access_mode = value;
            }
        }

        public StatusKind Target {
            get {
                return measure_mode;
            }
            set {
                measure_mode = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "StartTracking";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Both enums go through WriteEnum, so their on-wire encoding is decided by that helper and
        /// must match what ReadEnum expects in ParseBinaryStream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {

            try {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<TrackingMode3>(this.access_mode, writer);
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<StatusKind>(this.measure_mode, writer);

            } catch (System.Exception) {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            // Reads the enums in the order ToBinaryStream writes them. Reading them in any other
            // order would put each value into the wrong field.
            try {

                //
                // Parse data from the driver
                //
                this.access_mode = (TrackingMode3)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<TrackingMode3>(reader);
                this.measure_mode = (StatusKind)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<StatusKind>(reader);
                // Set only after both ReadEnum calls have returned.
                this.Parsed = ParsedStatus.Complete;
            } catch (System.Exception) {
                // If the second ReadEnum throws, access_mode already holds the new value while
                // measure_mode keeps its old one, and Parsed marks the object as incomplete.
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledgement for 0x03 with no payload fields. Its write and parse methods touch no bytes.
    /// </summary>
    [Brimeto.Types.Response]
    internal class StartTrackingResponse2 : Brimeto.Types.Devices.DeviceResponse<StartTrackingResponse2> {

        public const byte MessageId = 0x03;

        public StartTrackingResponse2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "StartTracking";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// No fields to write, so this method writes zero bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without reading, so nothing from the body is stored on this object.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            } catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x01 with a MeasureMode enum followed by a RangeValue.
    /// </summary>
    [Brimeto.Types.Request]
    internal class MeasureRequest2 : Brimeto.Types.Devices.DeviceRequest<MeasureRequest2> { 
    
        /// <summary>
        /// Backs the Mode property and is written first, through WriteEnum.
        /// </summary>
        private MeasureMode sight;
        /// <summary>
        /// Backs the Settings property and is written second, by RangeValue itself.
        /// </summary>
        private RangeValue sharp_m;

        public const byte MessageId = 0x01;

        /// <summary>
        /// Mode starts at the zero value of MeasureMode, and Settings starts at a new RangeValue,
        /// so a default request can be serialized without further setup.
        /// </summary>
        public MeasureRequest2() {
            sight = default(MeasureMode);
            sharp_m = new RangeValue();
        }

        public MeasureRequest2(MeasureMode s, RangeValue sm) {
            sight = s;
            sharp_m = sm;
        }

        public MeasureMode Mode {
            get {
                return sight;
            }
            set {
                sight = value;
            }
        }

        public RangeValue Settings {
            get {
                return sharp_m;
            }
            set {
                sharp_m = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "Measure";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// The enum is written first and then the RangeValue writes itself. ParseBinaryStream
        /// mirrors this order, so both methods must change together.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {
            try {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<MeasureMode>(this.sight, writer);
                this.sharp_m.ToBinaryStream(writer);

            } catch (System.Exception) {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            // The enum comes back through ReadEnum and the RangeValue through Globals.UnPack,
            // whose out parameter replaces sharp_m rather than filling the existing instance.
            try {

                //
                // Parse data from the driver
                //
                this.sight = (MeasureMode)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<MeasureMode>(reader);
                Globals.UnPack<RangeValue>(reader, out sharp_m);
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                // A failure inside UnPack leaves sight already updated, and sharp_m keeps its old
                // value unless UnPack had assigned it.
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledgement for 0x01 with no fields. Its parse reads no bytes, so nothing from the body
    /// is kept on this object.
    /// </summary>
    [Brimeto.Types.Response]
    internal class MeasureResponse2 : Brimeto.Types.Devices.DeviceResponse<MeasureResponse2> {

        public const byte MessageId = 0x01;

        public MeasureResponse2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "Measure";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes zero bytes, since this response has no fields.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            } catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x04 with an empty payload. Both ToBinaryStream and ParseBinaryStream touch no
    /// bytes.
    /// </summary>
    [Brimeto.Types.Request]
    internal class StopTrackingRequest2 : Brimeto.Types.Devices.DeviceRequest<StopTrackingRequest2> { 

        public const byte MessageId = 0x04;

        public StopTrackingRequest2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "StopTracking";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes zero bytes, since this request has no fields.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        { /*Intentionally blank*/ }

        /// <summary>
        /// Sets Complete immediately because there is nothing to read.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledgement for 0x04 with an empty payload.
    /// </summary>
    [Brimeto.Types.Response]
    internal class StopTrackingResponse2 : Brimeto.Types.Devices.DeviceResponse<StopTrackingResponse2> {

        public const byte MessageId = 0x04;

        public StopTrackingResponse2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "StopTracking";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x06 carrying one LockState enum. GetTiltCompensationResponse2 returns the same enum
    /// type for message 0x07.
    /// </summary>
    [Brimeto.Types.Request]
    internal class SetTiltCompensationRequest2 : Brimeto.Types.Devices.DeviceRequest<SetTiltCompensationRequest2> { 
        /// <summary>
        /// Declared without an access modifier, so it is private by default like the other fields.
        /// It backs the Mode property.
        /// </summary>
        LockState tilt;

        public const byte MessageId = 0x06;

        /// <summary>
        /// Starts at the zero value of LockState.
        /// </summary>
        public SetTiltCompensationRequest2() {
            tilt = default(LockState);
        }
        public SetTiltCompensationRequest2(LockState tt) {
            tilt = tt;
        }

        public LockState Mode {
            get {
                return tilt;
            }
            set {
                tilt = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "SetTiltCompensation";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes the single LockState through WriteEnum, which makes the whole payload one enum.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {

            try {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<LockState>(this.tilt, writer);
            } catch (System.Exception) {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {

                // Read back through ReadEnum, the counterpart of the WriteEnum call above, so the
                // value survives a write-then-parse round trip. On failure, tilt keeps its
                // previous value.
                this.tilt = (LockState)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<LockState>(reader);
                this.Parsed = ParsedStatus.Complete;

            } catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledgement for 0x06 with no fields. Nothing is written and nothing is read.
    /// </summary>
    [Brimeto.Types.Response]
    internal class SetTiltCompensationResponse2 : Brimeto.Types.Devices.DeviceResponse<SetTiltCompensationResponse2> {

        public const byte MessageId = 0x06;

        public SetTiltCompensationResponse2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }
        
        public override string Func_Name {
            get {
                return "SetTiltCompensation";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes zero bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x08 with three TD64 values, in payload order horizontal angle, vertical angle,
    /// distance.
    /// </summary>
    [Brimeto.Types.Request]
    internal class TurnToRequest2 : Brimeto.Types.Devices.DeviceRequest<TurnToRequest2> { 
    
        /// <summary>
        /// Backs HorizontalAngle and is the first value written.
        /// </summary>
        private TD64 by_value;
        /// <summary>
        /// Backs VerticalAngle and is the second value written.
        /// </summary>
        private TD64 by_time;
        /// <summary>
        /// Backs Distance and is the third value written.
        /// </summary>
        private TD64 by_details;

        public const byte MessageId = 0x08;

        /// <summary>
        /// Each value starts as a separate new TD64, so the three fields never share one instance
        /// after default construction.
        /// </summary>
        public TurnToRequest2() {
            by_value = new TD64();
            by_time = new TD64();
            by_details = new TD64();
        }

        /// <summary>
        /// Parameters follow payload order, horizontal, vertical, distance, and are stored as
        /// given.
        /// </summary>
        public TurnToRequest2(TD64 bv, TD64 bt, TD64 bd) {
            by_value = bv;
            by_time = bt;
            by_details = bd;
        }

        public TD64 HorizontalAngle {
            get {
                return by_value;
            }
            set {
                by_value = value;
            }
        }

        public TD64 VerticalAngle {
            get {
                return by_time;
            }
            set {
                by_time = value;
            }
        }

        public TD64 Distance {
            get {
                return by_details;
            }
            set {
                by_details = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "TurnTo";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer) {

            // Each TD64 is cast to DeviceValueType and written in turn. The order of these three
            // calls decides which value occupies which position in the payload.
            try {
                ((Brimeto.Types.Devices.DeviceValueType)by_value).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)by_time).ToBinaryStream(writer);
                ((Brimeto.Types.Devices.DeviceValueType)by_details).ToBinaryStream(writer);

            } catch (System.Exception) {
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledgement for 0x08 with no fields.
    /// </summary>
    [Brimeto.Types.Response]
    internal class TurnToResponse2 : Brimeto.Types.Devices.DeviceResponse<TurnToResponse2> {

        public const byte MessageId = 0x08;

        public TurnToResponse2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "TurnTo";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes zero bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Marked obsolete, so each reference to this type raises a build warning. It is request 0x02
    /// with an empty payload.
    /// </summary>
    [System.ObsoleteAttribute]
    [Brimeto.Types.Request]
    internal class StopRequest2: Brimeto.Types.Devices.DeviceRequest<StopRequest2> { 

        public const byte MessageId = 0x02;

        public StopRequest2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "Stop";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes zero bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Obsolete acknowledgement for 0x02 with an empty payload. References to it raise the same
    /// build warning as StopRequest2.
    /// </summary>
    [System.ObsoleteAttribute]
    [Brimeto.Types.Response]
    internal class StopResponse2 : Brimeto.Types.Devices.DeviceResponse<StopResponse2> {

        public const byte MessageId = 0x02;

        public StopResponse2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "Stop";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x09 with an empty payload.
    /// </summary>
    [Brimeto.Types.Request]
    internal class ChangeFaceRequest2 : Brimeto.Types.Devices.DeviceRequest<ChangeFaceRequest2> { 

        public const byte MessageId = 0x09;

        public ChangeFaceRequest2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "ChangeFace";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes zero bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledgement for 0x09 with no fields.
    /// </summary>
    [Brimeto.Types.Response]
    internal class ChangeFaceResponse2 : Brimeto.Types.Devices.DeviceResponse<ChangeFaceResponse2> {

        public const byte MessageId = 0x09;

        public ChangeFaceResponse2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "ChangeFace";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x07 with an empty payload. The LockState value travels in
    /// GetTiltCompensationResponse2.
    /// </summary>
    [Brimeto.Types.Request]
    internal class GetTiltCompensationRequest2 : Brimeto.Types.Devices.DeviceRequest<GetTiltCompensationRequest2> { 

        public const byte MessageId = 0x07;

        public GetTiltCompensationRequest2() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "GetTiltCompensation";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Response 0x07 carrying one LockState. It is encoded with the same WriteEnum and ReadEnum
    /// pair that SetTiltCompensationRequest2 uses for 0x06.
    /// </summary>
    [Brimeto.Types.Response]
    internal class GetTiltCompensationResponse2 : Brimeto.Types.Devices.DeviceResponse<GetTiltCompensationResponse2> {
        /// <summary>
        /// Backs the Mode property and is the whole payload.
        /// </summary>
        private LockState co;

        public const byte MessageId = 0x07;

        /// <summary>
        /// Holds the zero value of LockState until ParseBinaryStream or a setter replaces it.
        /// </summary>
        public GetTiltCompensationResponse2() {
            co = default(LockState);
        }

        public GetTiltCompensationResponse2(LockState co) {
            this.co = co;
        }

        public LockState Mode {
            get {
                return this.co;
            }
            set {
                this.co = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "GetTiltCompensation";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes the enum with WriteEnum, the encoding ParseBinaryStream reads back, so a response
        /// serialized here parses to the same value.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {

            try {
                Brimeto.Types.Devices.TrblSerializeRoot.WriteEnum<LockState>(this.co, writer);
            } catch (System.Exception) {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {

                // co is overwritten only if ReadEnum returns. If it throws, co keeps its previous
                // value and Parsed becomes CompleteWithExceptions.
                co = (LockState)Brimeto.Types.Devices.TrblSerializeRoot.ReadEnum<LockState>(reader);
                this.Parsed = ParsedStatus.Complete;
            } 
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Request 0x0D with an empty payload. The DeviceModeValue comes back in
    /// GetPrismTargetResponse, which uses the same type that SetActiveTargetPrismRequest sends.
    /// </summary>
    [Brimeto.Types.Request]
    internal class GetPrismTargetRequest : Brimeto.Types.Devices.DeviceRequest<GetPrismTargetRequest> { 

        public const byte MessageId = 0x0D;

        public GetPrismTargetRequest() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "GetPrismTarget";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Writes zero bytes.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) 
        { /*Intentionally blank*/ }

        /// <summary>
        /// Marks Complete without consuming input.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            try {
                this.Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception) {
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }

    /// <summary>
    /// Response 0x0D whose payload is a single DeviceModeValue, laid out as DeviceModeValue defines
    /// it.
    /// </summary>
    [Brimeto.Types.Response]
    internal class GetPrismTargetResponse : Brimeto.Types.Devices.DeviceResponse<GetPrismTargetResponse> {
        /// <summary>
        /// Backs the Target property.
        /// </summary>
        private DeviceModeValue pin_cushin;

        public const byte MessageId = 0x0D;

        /// <summary>
        /// Starts with a new DeviceModeValue, so ToBinaryStream can be called before any parse has
        /// run.
        /// </summary>
        public GetPrismTargetResponse() {
            pin_cushin = new DeviceModeValue();
        }

        public GetPrismTargetResponse(DeviceModeValue pc) {
            this.pin_cushin = pc;
        }

        public DeviceModeValue Target {
            get {
                return pin_cushin;
            }
            set {
                pin_cushin = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal 
        {
            get {
                return false;
            }
        }

        public override byte Func_Id {
            get {
                return MessageId;
            }
        }

        public override string Func_Name {
            get {
                return "GetPrismTarget";
            }
        }

        public override byte Func_InterfaceId {
            get {
                return 0x0E;
            }
        }

        public override Brimeto.Types.TU16 DefaultTimeOut {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Delegates the payload to DeviceModeValue's own writer.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer) {

            try {
                this.pin_cushin.ToBinaryStream(writer);
            } catch (System.Exception) {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) {
            // Globals.UnPack replaces pin_cushin through its out parameter. It must consume
            // exactly what DeviceModeValue.ToBinaryStream writes.
            try {

                //
                // Parse data from the driver
                //
                Globals.UnPack<DeviceModeValue>(reader, out pin_cushin);
                // Complete is set only after the unpack succeeds.
                this.Parsed = ParsedStatus.Complete;
            } 
            catch (System.Exception) {
                // On failure pin_cushin keeps its old value unless UnPack had already assigned it,
                // and the exception is rethrown after the status is set.
                this.Parsed = ParsedStatus.CompleteWithExceptions;
                throw;
            }
        }
    }
}
