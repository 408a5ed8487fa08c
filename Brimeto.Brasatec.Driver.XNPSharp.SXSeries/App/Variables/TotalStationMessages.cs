/*
 * Defines the messages a driver exchanges over one device interface. Some are events that arrive
 * from the server; the others are requests, each with a matching response class except TurnTo.
 * Every class reports interface id 48 and a function id equal to its own MessageId constant. Each
 * class writes its fields in ToBinaryStream and reads them back in ParseBinaryStream in the same
 * order, so the two methods must always change together. Parsing sets Parsed to OK only after
 * every read returns. Any exception sets Parsed to Failed and is rethrown to the caller.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    /// <summary>
    /// Event whose whole body is one DeviceSummary. MeasureRequest also uses function id 1 on
    /// interface 48. The pair (Func_InterfaceId, Func_Id) therefore does not single this class out;
    /// only its base type and its DeviceEvent attribute differ.
    /// </summary>
    [DeviceEvent()]
    internal class TrackingEvent : DeviceEventFromServer<TrackingEvent>
    {
        /// <summary>
        /// Only payload field. Both serialization methods touch nothing else, so the body is
        /// exactly the bytes a DeviceSummary writes.
        /// </summary>
        private DeviceSummary _data;
        /// <summary>
        /// Kept equal to the value Func_Id returns. Changing one without the other makes the
        /// constant and the reported id disagree.
        /// </summary>
        public const byte MessageId = 1;
        public TrackingEvent()
        {
            // The parameterless constructor creates a summary, so a message built without
            // arguments still has a value for ToBinaryStream to write.
            _data = new DeviceSummary();
        }
        public TrackingEvent(DeviceSummary data)
        {
            // Stores the given summary without any check. The Data setter behaves the same way.
            _data = data;
        }
        public DeviceSummary Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// The DefaultValue attribute states false, the same value the getter returns. Components
        /// that read System.ComponentModel metadata treat false as this property's default.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "Tracking";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        /// <summary>
        /// Writes only the summary. This method adds no id, length or other prefix of its own.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _data.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// count is never consulted. How many bytes are taken depends only on how Globals.UnPack
        /// reads a DeviceSummary. Parsed becomes OK after the read returns; on an exception it
        /// becomes Failed before the rethrow, so a caller that catches can still inspect it.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _data);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Event carrying a DeviceSnapshot, built the same way as TrackingEvent: one field, written by
    /// its own ToBinaryStream and read through Globals.UnPack. Its id 3 is also the id of
    /// StartTrackingRequest and StartTrackingResponse.
    /// </summary>
    [DeviceEvent()]
    internal class MeasureUpdateEvent : DeviceEventFromServer<MeasureUpdateEvent>
    {
        /// <summary>
        /// Replaced as a whole by ParseBinaryStream. Readers of Data should check Parsed first.
        /// </summary>
        private DeviceSnapshot _data;
        public const byte MessageId = 3;
        public MeasureUpdateEvent()
        {
            _data = new DeviceSnapshot();
        }
        public MeasureUpdateEvent(DeviceSnapshot data)
        {
            _data = data;
        }
        public DeviceSnapshot Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 3;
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
        public override string Func_Name
        {
            get
            {
                return "MeasureUpdate";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The snapshot serializes itself, so the layout of this event is whatever
                // DeviceSnapshot defines.
                _data.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads one DeviceSnapshot and ignores count, as TrackingEvent does. Parsed is set to
        /// Failed before any read error leaves this method.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _data);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Event with no body: receiving it is the whole message. Its id 4 is shared with
    /// StopTrackingRequest and StopTrackingResponse.
    /// </summary>
    [DeviceEvent()]
    internal class TurnToCompleteEvent : DeviceEventFromServer<TurnToCompleteEvent>
    {
        public const byte MessageId = 4;
        public TurnToCompleteEvent()
        {
        }
        public override byte Func_Id
        {
            get
            {
                return 4;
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
        public override string Func_Name
        {
            get
            {
                return "TurnToComplete";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        /// <summary>
        /// Writes zero bytes, so a serialized TurnToCompleteEvent is empty at this level.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// Reads nothing from reader whatever count is. Any counted bytes stay unread, and Parsed
        /// is set to OK.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Bodyless event with id 5. No other class here uses id 5.
    /// </summary>
    [DeviceEvent()]
    internal class ChangeFaceCompleteEvent : DeviceEventFromServer<ChangeFaceCompleteEvent>
    {
        public const byte MessageId = 5;
        public ChangeFaceCompleteEvent()
        {
        }
        public override byte Func_Id
        {
            get
            {
                return 5;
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
        public override string Func_Name
        {
            get
            {
                return "ChangeFaceComplete";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        /// <summary>
        /// Writes nothing, matching ParseBinaryStream below, which reads nothing.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// Sets Parsed to OK without touching reader, so count has no effect here.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Event carrying two numbers: a signed TS16 followed by an unsigned TU16. Writes and reads
    /// follow that order; swapping either pair would fill each field from the other's bytes.
    /// </summary>
    [DeviceEvent()]
    internal class InstrumentStatusEvent : DeviceEventFromServer<InstrumentStatusEvent>
    {
        private TS16 _signedValue;
        private TU16 _unsignedValue;
        public const byte MessageId = 6;
        public InstrumentStatusEvent()
        {
            // Both values start as new instances, so serializing an event built without arguments
            // does not depend on Parse having run.
            _signedValue = new TS16();
            _unsignedValue = new TU16();
        }
        public InstrumentStatusEvent(TS16 signedValue, TU16 unsignedValue)
        {
            _signedValue = signedValue;
            _unsignedValue = unsignedValue;
        }
        public TS16 SignedValue
        {
            get
            {
                return _signedValue;
            }
            set
            {
                _signedValue = value;
            }
        }
        public TU16 UnsignedValue
        {
            get
            {
                return _unsignedValue;
            }
            set
            {
                _unsignedValue = value;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 6;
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
        public override string Func_Name
        {
            get
            {
                return "InstrumentStatus";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Signed value first, then unsigned. ParseBinaryStream depends on this order.
                _signedValue.ToBinaryStream(writer);
                _unsignedValue.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // If this read succeeds and the next one throws, _signedValue already holds the
                // newly read value while Parsed becomes Failed. Use these fields only when Parsed
                // is OK.
                Globals.UnPack(reader, out _signedValue);
                Globals.UnPack(reader, out _unsignedValue);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Bodyless event with id 7. Like the other completion events, it is written and read as zero
    /// bytes.
    /// </summary>
    [DeviceEvent()]
    internal class JoystickTurnCompleteEvent : DeviceEventFromServer<JoystickTurnCompleteEvent>
    {
        public const byte MessageId = 7;
        public JoystickTurnCompleteEvent()
        {
        }
        public override byte Func_Id
        {
            get
            {
                return 7;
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
        public override string Func_Name
        {
            get
            {
                return "JoystickTurnComplete";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// No fields to read, so Parsed goes straight to OK whatever count is.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Event carrying one StatusRecord2. Its id 10 is the largest in this file, and ids here do not
    /// follow the order in which classes are declared.
    /// </summary>
    [DeviceEvent()]
    internal class BubbleTiltUpdateEvent : DeviceEventFromServer<BubbleTiltUpdateEvent>
    {
        /// <summary>
        /// Created in the parameterless constructor and replaced by ParseBinaryStream. The
        /// BubbleTilt setter accepts any value without checks.
        /// </summary>
        private StatusRecord2 _bubbleTilt;
        public const byte MessageId = 10;
        public BubbleTiltUpdateEvent()
        {
            _bubbleTilt = new StatusRecord2();
        }
        public BubbleTiltUpdateEvent(StatusRecord2 bubbleTilt)
        {
            _bubbleTilt = bubbleTilt;
        }
        public StatusRecord2 BubbleTilt
        {
            get
            {
                return _bubbleTilt;
            }
            set
            {
                _bubbleTilt = value;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 10;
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
        public override string Func_Name
        {
            get
            {
                return "BubbleTiltUpdate";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _bubbleTilt.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads one StatusRecord2 through Globals.UnPack. The bytes consumed depend on that type,
        /// not on count.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _bubbleTilt);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Event carrying one D64Duo value. Its id 8 matches TurnToRequest, so here too only the event
    /// base type tells the two apart.
    /// </summary>
    [DeviceEvent()]
    internal class TiltCalibrationCompleteEvent : DeviceEventFromServer<TiltCalibrationCompleteEvent>
    {
        private D64Duo _tiltCalibration;
        public const byte MessageId = 8;
        public TiltCalibrationCompleteEvent()
        {
            _tiltCalibration = new D64Duo();
        }
        public TiltCalibrationCompleteEvent(D64Duo tiltCalibration)
        {
            _tiltCalibration = tiltCalibration;
        }
        public D64Duo TiltCalibration
        {
            get
            {
                return _tiltCalibration;
            }
            set
            {
                _tiltCalibration = value;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 8;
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
        public override string Func_Name
        {
            get
            {
                return "TiltCalibrationComplete";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _tiltCalibration.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Single read of the D64Duo. On failure Parsed is Failed and the exception propagates
        /// unchanged.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _tiltCalibration);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Extends the InstrumentStatusEvent layout with a leading ImStatus enum. Body order is enum,
    /// TS16, TU16, and the enum goes through CalrivoSerializeRoot rather than Globals.UnPack.
    /// </summary>
    [DeviceEvent()]
    internal class ImStatusEvent : DeviceEventFromServer<ImStatusEvent>
    {
        private ImStatus _status;
        private TS16 _signedValue;
        private TU16 _unsignedValue;
        public const byte MessageId = 9;
        public ImStatusEvent()
        {
            // Starts from member a of ImStatus and fresh numeric values. A successful
            // ParseBinaryStream overwrites all three.
            _status = ImStatus.a;
            _signedValue = new TS16();
            _unsignedValue = new TU16();
        }
        public ImStatusEvent(ImStatus status, TS16 signedValue, TU16 unsignedValue)
        {
            _status = status;
            _signedValue = signedValue;
            _unsignedValue = unsignedValue;
        }
        public ImStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }
        public TS16 SignedValue
        {
            get
            {
                return _signedValue;
            }
            set
            {
                _signedValue = value;
            }
        }
        public TU16 UnsignedValue
        {
            get
            {
                return _unsignedValue;
            }
            set
            {
                _unsignedValue = value;
            }
        }
        public override byte Func_Id
        {
            get
            {
                return 9;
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
        public override string Func_Name
        {
            get
            {
                return "ImStatusEvent";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum is written first through WriteEnum. The two numeric values then write
                // themselves in signed-then-unsigned order.
                CalrivoSerializeRoot.WriteEnum<ImStatus>(_status, writer);
                _signedValue.ToBinaryStream(writer);
                _unsignedValue.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to ImStatus before storing. The enum must be read
                // first because ToBinaryStream writes it first.
                _status = (ImStatus)CalrivoSerializeRoot.ReadEnum<ImStatus>(reader);
                // If either UnPack call throws, _status, and possibly _signedValue, already hold
                // new values while Parsed is Failed.
                Globals.UnPack(reader, out _signedValue);
                Globals.UnPack(reader, out _unsignedValue);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request with two enum fields, mode then option, both written through WriteEnum.
    /// StartTrackingResponse shares its id 3 and its name.
    /// </summary>
    [Request()]
    internal class StartTrackingRequest : DeviceRequest<StartTrackingRequest>
    {
        private TrackingMode3 _mode;
        private StatusKind _option;
        public const byte MessageId = 3;
        public StartTrackingRequest()
        {
            // The literal 0 gives the zero value of TrackingMode3. _option starts as member a of
            // StatusKind.
            _mode = 0;
            _option = StatusKind.a;
        }
        public StartTrackingRequest(TrackingMode3 mode, StatusKind option)
        {
            _mode = mode;
            _option = option;
        }
        public TrackingMode3 Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }
        public StatusKind Option
        {
            get
            {
                return _option;
            }
            set
            {
                _option = value;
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
                return 3;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "StartTracking";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        /// <summary>
        /// Returns 0, as every request and response in this file does.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Mode is written before option. ParseBinaryStream reads them in the same order.
                CalrivoSerializeRoot.WriteEnum<TrackingMode3>(_mode, writer);
                CalrivoSerializeRoot.WriteEnum<StatusKind>(_option, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Requests also implement parsing, so this class can be rebuilt from the bytes its own
        /// ToBinaryStream produced.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each ReadEnum result is cast to its field's enum type. If the second read fails,
                // _mode is already replaced.
                _mode = (TrackingMode3)CalrivoSerializeRoot.ReadEnum<TrackingMode3>(reader);
                _option = (StatusKind)CalrivoSerializeRoot.ReadEnum<StatusKind>(reader);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Reply to StartTrackingRequest, matched by the same id and name. It has no body, so the reply
    /// carries no values at this level.
    /// </summary>
    [Response()]
    internal class StartTrackingResponse : DeviceResponse<StartTrackingResponse>
    {
        public const byte MessageId = 3;
        public StartTrackingResponse()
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
                return 3;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "StartTracking";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Writes zero bytes, so only the message's identity reaches the wire from this class.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// Sets Parsed to OK without reading, leaving any bytes counted by count in reader.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request with a MeasureMode enum followed by a RangeValue. The enum goes through WriteEnum
    /// and ReadEnum; the RangeValue writes itself and is read back through Globals.UnPack.
    /// </summary>
    [Request()]
    internal class MeasureRequest : DeviceRequest<MeasureRequest>
    {
        private MeasureMode _measureMode;
        private RangeValue _measureOptions;
        public const byte MessageId = 1;
        public MeasureRequest()
        {
            // 0u gives the zero value of MeasureMode. A new RangeValue is created so
            // ToBinaryStream has something to write on an argument-free request.
            _measureMode = 0u;
            _measureOptions = new RangeValue();
        }
        public MeasureRequest(MeasureMode measureMode, RangeValue measureOptions)
        {
            _measureMode = measureMode;
            _measureOptions = measureOptions;
        }
        public MeasureMode MeasureMode
        {
            get
            {
                return _measureMode;
            }
            set
            {
                _measureMode = value;
            }
        }
        public RangeValue MeasureOptions
        {
            get
            {
                return _measureOptions;
            }
            set
            {
                _measureOptions = value;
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
                return 1;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "Measure";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Enum first, then the range value. Reordering these lines without changing
                // ParseBinaryStream would misread every field.
                CalrivoSerializeRoot.WriteEnum<MeasureMode>(_measureMode, writer);
                _measureOptions.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// If ReadEnum returns but UnPack throws, _measureMode already holds the new value while
        /// Parsed is Failed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _measureMode = (MeasureMode)CalrivoSerializeRoot.ReadEnum<MeasureMode>(reader);
                Globals.UnPack(reader, out _measureOptions);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Bodyless reply to MeasureRequest with the same id 1 and name. Neither method moves any
    /// bytes.
    /// </summary>
    [Response()]
    internal class MeasureResponse : DeviceResponse<MeasureResponse>
    {
        public const byte MessageId = 1;
        public MeasureResponse()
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
                return 1;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "Measure";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// Reads nothing; Parsed becomes OK regardless of count.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request with no fields and id 4. Sending it means writing nothing beyond whatever identifies
    /// the message outside this class.
    /// </summary>
    [Request()]
    internal class StopTrackingRequest : DeviceRequest<StopTrackingRequest>
    {
        public const byte MessageId = 4;
        public StopTrackingRequest()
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
                return 4;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "StopTracking";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Zero-byte body, matching the empty parse below.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// No reads, so Parsed is set to OK directly.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Bodyless reply to StopTrackingRequest, sharing its id 4 and name. It repeats the request's
    /// DefaultTimeOut of 0.
    /// </summary>
    [Response()]
    internal class StopTrackingResponse : DeviceResponse<StopTrackingResponse>
    {
        public const byte MessageId = 4;
        public StopTrackingResponse()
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
                return 4;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "StopTracking";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// Sets Parsed to OK without reading. count does not matter here.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request whose whole body is one LockState enum, written and read through
    /// CalrivoSerializeRoot. SetTiltCompensationResponse shares its id 6 and name.
    /// </summary>
    [Request()]
    internal class SetTiltCompensationRequest : DeviceRequest<SetTiltCompensationRequest>
    {
        private LockState _compensationMode;
        public const byte MessageId = 6;
        public SetTiltCompensationRequest()
        {
            // 0u gives the zero value of LockState for a request created without arguments.
            _compensationMode = 0u;
        }
        public SetTiltCompensationRequest(LockState compensationMode)
        {
            _compensationMode = compensationMode;
        }
        public LockState CompensationMode
        {
            get
            {
                return _compensationMode;
            }
            set
            {
                _compensationMode = value;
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
                return 6;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetTiltCompensation";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<LockState>(_compensationMode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the single enum and casts ReadEnum's result to LockState. Parsed reflects whether
        /// that read succeeded.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _compensationMode = (LockState)CalrivoSerializeRoot.ReadEnum<LockState>(reader);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Bodyless reply to SetTiltCompensationRequest, with id 6 and the same name.
    /// </summary>
    [Response()]
    internal class SetTiltCompensationResponse : DeviceResponse<SetTiltCompensationResponse>
    {
        public const byte MessageId = 6;
        public SetTiltCompensationResponse()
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
                return 6;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "SetTiltCompensation";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        /// <summary>
        /// No fields, so parsing only marks Parsed as OK.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    /// <summary>
    /// Request carrying three TD64 values named first, second and third coordinate. That order is
    /// the wire order, and all three are required in every message.
    /// </summary>
    [Request()]
    internal class TurnToRequest : DeviceRequest<TurnToRequest>
    {
        private TD64 _firstCoordinate;
        private TD64 _secondCoordinate;
        private TD64 _thirdCoordinate;
        public const byte MessageId = 8;
        public TurnToRequest()
        {
            // Each coordinate starts as a new TD64, so a request built empty still serializes
            // three values.
            _firstCoordinate = new TD64();
            _secondCoordinate = new TD64();
            _thirdCoordinate = new TD64();
        }
        /// <summary>
        /// Stores the three values in the given order without checks. Passing them in another order
        /// changes what each position on the wire holds.
        /// </summary>
        public TurnToRequest(TD64 firstCoordinate, TD64 secondCoordinate, TD64 thirdCoordinate)
        {
            _firstCoordinate = firstCoordinate;
            _secondCoordinate = secondCoordinate;
            _thirdCoordinate = thirdCoordinate;
        }
        public TD64 FirstCoordinate
        {
            get
            {
                return _firstCoordinate;
            }
            set
            {
                _firstCoordinate = value;
            }
        }
        public TD64 SecondCoordinate
        {
            get
            {
                return _secondCoordinate;
            }
            set
            {
                _secondCoordinate = value;
            }
        }
        public TD64 ThirdCoordinate
        {
            get
            {
                return _thirdCoordinate;
            }
            set
            {
                _thirdCoordinate = value;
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
                return 8;
            }
        }
        public override string Func_Name
        {
            get
            {
                return "TurnTo";
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 48;
            }
        }
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Written first, second, third with no separators. The reader relies on each TD64
                // consuming a fixed part of the stream in turn.
                _firstCoordinate.ToBinaryStream(writer);
                _secondCoordinate.ToBinaryStream(writer);
                _thirdCoordinate.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the coordinates back in write order. If a later UnPack throws, the earlier
        /// coordinates are already replaced while Parsed is Failed, so check Parsed before using
        /// any of them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _firstCoordinate);
                Globals.UnPack(reader, out _secondCoordinate);
                Globals.UnPack(reader, out _thirdCoordinate);
                this.Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
