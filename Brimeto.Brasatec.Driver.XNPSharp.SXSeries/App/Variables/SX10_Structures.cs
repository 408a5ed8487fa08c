#region

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

#endregion

namespace App.Variables
{
    [Data]
    internal class ValueArray : DeviceValueType
    {
        private TArray<NumberStringRecord> _value;
        /// <summary>
        /// This type id must stay unique among value types. It lets a reader pick ValueArray before
        /// calling ParseBinaryStream, and 3602 and 3603 follow for the two pair types below.
        /// </summary>
        public const UInt16 TypeIdValue = 3601;

        public ValueArray()
        {
            _value = new TArray<NumberStringRecord>();
        }

        public ValueArray(TArray<NumberStringRecord> value)
        {
            _value = value;
        }

        /// <summary>
        /// Both accessors rely on conversion operators between TArray and a plain array. Whether
        /// the array is copied or shared depends on those operators.
        /// </summary>
        public NumberStringRecord[] Values
        {
            get { return (NumberStringRecord[]) _value; }
            set { _value = (TArray<NumberStringRecord>) value; }
        }

        public override UInt16 Type_Id
        {
            get { return TypeIdValue; }
        }

        public override int GetHashCode()
        {
            // Every instance hashes to 0. This stays consistent with Equals, because equal objects
            // always share a hash, but all instances land in one bucket and hashed lookups become
            // linear scans.
            return 0;
        }

        public override bool Equals(object obj)
        {
            ValueArray objCasted;

            if (obj == null)
                return false;

            // An object of any other runtime type, including a subclass, is handed to base.Equals
            // rather than being rejected here. The result for mixed types therefore depends on the
            // base class.
            if (obj.GetType() != typeof(ValueArray))
                return base.Equals(obj);

            objCasted = (ValueArray) obj;

            // Equality is delegated to the array's own Equals. Whether two arrays with the same
            // elements compare equal depends on TArray and not on this class.
            if (!_value.Equals(objCasted._value))
                return false;

            return true;
        }

        public static bool operator ==(ValueArray a, ValueArray b)
        {
            // Both sides are cast to object so that these null tests do not call this operator
            // again and recurse.
            if ((object) a == null && (object) b == null)
                return true;

            // Here a is null and b is not, so the result is false. When a is not null, a.Equals(b)
            // also returns false for a null b.
            if ((object) a == null)
                return false;

            return a.Equals(b);
        }


        public static bool operator !=(ValueArray a, ValueArray b)
        {
            return !(a == b);
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the array is written, with no type id or length prefix of its own. Framing
                // is left to the caller and to the array's own encoding, and ParseBinaryStream
                // must read it back with the same UnPack overload.
                _value.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // The count argument is ignored here and in every other parse method in this file.
                // The stored value decides how many bytes are consumed, so the caller's byte
                // budget is never checked against what is actually read.
                Globals.UnPack(reader, out _value);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                // Parsed is set to Failed before the exception is rethrown, so a caller that
                // catches it can still tell a half-read instance from a good one. _value may
                // already have been replaced by the out parameter at that point.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// This is a pair of 64-bit values, written as First then Second. It has the same wire layout
    /// as Offset64Value and differs only in its type id.
    /// </summary>
    [Data]
    internal class Position64Value : DeviceValueType
    {
        private TD64 _value0;
        private TD64 _value1;
        public const UInt16 TypeIdValue = 3602;

        public Position64Value()
        {
            // The default is two explicit zeros, so an unparsed instance serializes as two zero
            // values rather than failing.
            _value0 = new TD64(0d);
            _value1 = new TD64(0d);
        }

        public Position64Value(TD64 value0, TD64 value1)
        {
            _value0 = value0;
            _value1 = value1;
        }

        public TD64 First
        {
            get { return _value0; }
            set { _value0 = value; }
        }

        public TD64 Second
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        public override UInt16 Type_Id
        {
            get { return TypeIdValue; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            Position64Value objCasted;

            if (obj == null)
                return false;

            if (obj.GetType() != typeof(Position64Value))
                return base.Equals(obj);

            objCasted = (Position64Value) obj;

            // Two instances are equal only when both components match, compared in order. Neither
            // component alone decides equality.
            if (!_value0.Equals(objCasted._value0))
                return false;

            if (!_value1.Equals(objCasted._value1))
                return false;

            return true;
        }

        public static bool operator ==(Position64Value a, Position64Value b)
        {
            // The casts to object avoid re-entering this operator. Two nulls are equal, and null
            // is never equal to an instance.
            if ((object) a == null && (object) b == null)
                return true;

            if ((object) a == null)
                return false;

            return a.Equals(b);
        }


        public static bool operator !=(Position64Value a, Position64Value b)
        {
            return !(a == b);
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Write order is First then Second. Parsing reads in that same order, so swapping
                // either pair of lines breaks round-tripping.
                _value0.ToBinaryStream(writer);
                _value1.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // The fields are read in the same order they are written. If the second read
                // throws, _value0 has already been overwritten.
                Globals.UnPack(reader, out _value0);
                Globals.UnPack(reader, out _value1);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// This has the same layout as Position64Value, but it uses the TD64 parameterless constructor
    /// for its defaults, and type id 3603 keeps the two apart on the wire.
    /// </summary>
    [Data]
    internal class Offset64Value : DeviceValueType
    {
        private TD64 _value0;
        private TD64 _value1;
        public const UInt16 TypeIdValue = 3603;

        public Offset64Value()
        {
            // The defaults come from the TD64 parameterless constructor, not from an explicit zero
            // as in Position64Value.
            _value0 = new TD64();
            _value1 = new TD64();
        }

        public Offset64Value(TD64 value0, TD64 value1)
        {
            _value0 = value0;
            _value1 = value1;
        }

        public TD64 First
        {
            get { return _value0; }
            set { _value0 = value; }
        }

        public TD64 Second
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        public override UInt16 Type_Id
        {
            get { return TypeIdValue; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            Offset64Value objCasted;

            if (obj == null)
                return false;

            if (obj.GetType() != typeof(Offset64Value))
                return base.Equals(obj);

            objCasted = (Offset64Value) obj;

            // Equal only when both components are equal.
            if (!_value0.Equals(objCasted._value0))
                return false;

            if (!_value1.Equals(objCasted._value1))
                return false;

            return true;
        }

        public static bool operator ==(Offset64Value a, Offset64Value b)
        {
            if ((object) a == null && (object) b == null)
                return true;

            if ((object) a == null)
                return false;

            return a.Equals(b);
        }


        public static bool operator !=(Offset64Value a, Offset64Value b)
        {
            return !(a == b);
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order First, Second must match the order of the UnPack calls in
                // ParseBinaryStream.
                _value0.ToBinaryStream(writer);
                _value1.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // Reading happens in write order, and a failure on the second value leaves the
                // first one already replaced.
                Globals.UnPack(reader, out _value0);
                Globals.UnPack(reader, out _value1);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// This event carries one snapshot payload and nothing else. Func_Id 2 together with interface
    /// 14 identifies it, and MeasureUpdateEvent2 has the same payload type under id 3.
    /// </summary>
    [DeviceEvent]
    internal class MeasureCompleteEvent2 : DeviceEventFromServer<MeasureCompleteEvent2>
    {
        private DeviceSnapshot _value;
        /// <summary>
        /// Event ids only need to be unique within interface 14. All events in this file share that
        /// interface and use ids 1 to 11.
        /// </summary>
        public const Byte EventId = 2;

        public MeasureCompleteEvent2()
        {
            _value = new DeviceSnapshot();
        }

        public MeasureCompleteEvent2(DeviceSnapshot value)
        {
            _value = value;
        }

        public DeviceSnapshot Payload
        {
            get { return _value; }
            set { _value = value; }
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        /// <summary>
        /// DefaultValue(false) matches the getter, so this event is never treated as internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            // The name has no "2" suffix, unlike the class name. Code that looks events up by name
            // uses this string, not the type name.
            get { return "MeasureComplete"; }
        }

        public override Byte Func_InterfaceId
        {
            // Every event in this file reports interface 14. Func_Id alone tells them apart inside
            // it.
            get { return 14; }
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The payload writes itself, with no leading id or length. The event id is framed
                // outside this method.
                _value.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // The payload is replaced by what is read. On failure the status becomes Failed
                // and the exception propagates.
                Globals.UnPack(reader, out _value);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The tracking event has id 1 and carries a summary rather than the full snapshot used by the
    /// measure events.
    /// </summary>
    [DeviceEvent]
    internal class TrackingEvent2 : DeviceEventFromServer<TrackingEvent2>
    {
        private DeviceSummary _value;
        public const Byte EventId = 1;

        public TrackingEvent2()
        {
            _value = new DeviceSummary();
        }

        public TrackingEvent2(DeviceSummary value)
        {
            _value = value;
        }

        public DeviceSummary Payload
        {
            get { return _value; }
            set { _value = value; }
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "Tracking"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _value.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // This reads exactly one summary, matching the single write in ToBinaryStream.
                Globals.UnPack(reader, out _value);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// It shares its payload type with MeasureCompleteEvent2 and differs only in Func_Id 3 and its
    /// name, so the id is the only thing on the wire that separates the two.
    /// </summary>
    [DeviceEvent]
    internal class MeasureUpdateEvent2 : DeviceEventFromServer<MeasureUpdateEvent2>
    {
        private DeviceSnapshot _value;
        public const Byte EventId = 3;

        public MeasureUpdateEvent2()
        {
            _value = new DeviceSnapshot();
        }

        public MeasureUpdateEvent2(DeviceSnapshot value)
        {
            _value = value;
        }

        public DeviceSnapshot Payload
        {
            get { return _value; }
            set { _value = value; }
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "MeasureUpdate"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _value.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                Globals.UnPack(reader, out _value);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// This event has no payload. It is identified entirely by its id, and it serializes to zero
    /// bytes.
    /// </summary>
    [DeviceEvent]
    internal class TurnToCompleteEvent2 : DeviceEventFromServer<TurnToCompleteEvent2>
    {
        public const Byte EventId = 4;

        public TurnToCompleteEvent2()
        {
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "TurnToComplete"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        /// <summary>
        /// This writes nothing, so the serialized body of this event is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read from the reader, so parsing always succeeds and leaves the
                // stream position unchanged.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// This is another payload-free event, with id 5. Its body is empty on the wire.
    /// </summary>
    [DeviceEvent]
    internal class ChangeFaceCompleteEvent2 : DeviceEventFromServer<ChangeFaceCompleteEvent2>
    {
        public const Byte EventId = 5;

        public ChangeFaceCompleteEvent2()
        {
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "ChangeFaceComplete"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // No bytes are consumed, and the status is always Parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The payload is a signed 16-bit status followed by an unsigned 16-bit flags value, in that
    /// order.
    /// </summary>
    [DeviceEvent]
    internal class InstrumentStatusEvent2 : DeviceEventFromServer<InstrumentStatusEvent2>
    {
        private TS16 _value0;
        private TU16 _value1;
        public const Byte EventId = 6;

        public InstrumentStatusEvent2()
        {
            _value0 = new TS16();
            _value1 = new TU16();
        }

        public InstrumentStatusEvent2(TS16 value0, TU16 value1)
        {
            _value0 = value0;
            _value1 = value1;
        }

        public TS16 Status
        {
            get { return _value0; }
            set { _value0 = value; }
        }

        public TU16 Flags
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "InstrumentStatus"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Status is written before Flags, and ParseBinaryStream must keep that order.
                _value0.ToBinaryStream(writer);
                _value1.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // Status is read first, then Flags. If the second read fails, Status already holds
                // the new value.
                Globals.UnPack(reader, out _value0);
                Globals.UnPack(reader, out _value1);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// This is a payload-free event with id 7, and its serialized body is empty.
    /// </summary>
    [DeviceEvent]
    internal class JoystickTurnCompleteEvent2 : DeviceEventFromServer<JoystickTurnCompleteEvent2>
    {
        public const Byte EventId = 7;

        public JoystickTurnCompleteEvent2()
        {
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "JoystickTurnComplete"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read here, so parsing never fails on content.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The payload is a 32-bit sequence number, a QuadValue result and a string label, always in
    /// that order.
    /// </summary>
    [DeviceEvent]
    internal class ScanUpdateEvent : DeviceEventFromServer<ScanUpdateEvent>
    {
        private TU32 _value0;
        private QuadValue _value1;
        private TStringA _value2;
        public const Byte EventId = 8;

        public ScanUpdateEvent()
        {
            // The defaults give all three fields a value, so ToBinaryStream has one to write even
            // before any parse.
            _value0 = new TU32();
            _value1 = new QuadValue();
            _value2 = new TStringA();
        }

        public ScanUpdateEvent(TU32 value0, QuadValue value1, TStringA value2)
        {
            _value0 = value0;
            _value1 = value1;
            _value2 = value2;
        }

        public TU32 Sequence
        {
            get { return _value0; }
            set { _value0 = value; }
        }

        public QuadValue Result
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        public TStringA Label
        {
            get { return _value2; }
            set { _value2 = value; }
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "ScanUpdate"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The three fields are written in a fixed order: Sequence, Result, Label. The
                // parse method reads them in the same order.
                _value0.ToBinaryStream(writer);
                _value1.ToBinaryStream(writer);
                _value2.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // This mirrors the write order. A failure on a later field leaves the earlier
                // fields already replaced.
                Globals.UnPack(reader, out _value0);
                Globals.UnPack(reader, out _value1);
                Globals.UnPack(reader, out _value2);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Its only payload is one unsigned 32-bit Total, with id 9.
    /// </summary>
    [DeviceEvent]
    internal class ScanCompleteEvent : DeviceEventFromServer<ScanCompleteEvent>
    {
        private TU32 _value;
        public const Byte EventId = 9;

        public ScanCompleteEvent()
        {
            _value = new TU32();
        }

        public ScanCompleteEvent(TU32 value)
        {
            _value = value;
        }

        public TU32 Total
        {
            get { return _value; }
            set { _value = value; }
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "ScanComplete"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _value.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // Exactly one 32-bit value is read, matching the single write.
                Globals.UnPack(reader, out _value);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The payload is a single StatusRecord2, exposed as Tilt, with id 10.
    /// </summary>
    [DeviceEvent]
    internal class BubbleTiltUpdateEvent2 : DeviceEventFromServer<BubbleTiltUpdateEvent2>
    {
        private StatusRecord2 _value;
        public const Byte EventId = 10;

        public BubbleTiltUpdateEvent2()
        {
            _value = new StatusRecord2();
        }

        public BubbleTiltUpdateEvent2(StatusRecord2 value)
        {
            _value = value;
        }

        public StatusRecord2 Tilt
        {
            get { return _value; }
            set { _value = value; }
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "BubbleTiltUpdate"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _value.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // The record is read in one call, and on failure the status is Failed before the
                // rethrow.
                Globals.UnPack(reader, out _value);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// The payload is a single D64Duo, exposed as Calibration, with id 11, the highest in this
    /// file.
    /// </summary>
    [DeviceEvent]
    internal class TiltCalibrationCompleteEvent2 : DeviceEventFromServer<TiltCalibrationCompleteEvent2>
    {
        private D64Duo _value;
        public const Byte EventId = 11;

        public TiltCalibrationCompleteEvent2()
        {
            _value = new D64Duo();
        }

        public TiltCalibrationCompleteEvent2(D64Duo value)
        {
            _value = value;
        }

        public D64Duo Calibration
        {
            get { return _value; }
            set { _value = value; }
        }

        public override Byte Func_Id
        {
            get { return EventId; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override String Func_Name
        {
            get { return "TiltCalibrationComplete"; }
        }

        public override Byte Func_InterfaceId
        {
            get { return 14; }
        }

        /// <summary>
        ///     Serializes the instance into the specified <paramref name="writer" />.
        /// </summary>
        /// <param name="writer">
        ///     The <see cref="BinaryWriter" /> to serialize the instance to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The D64Duo value writes itself in full, with no prefix added here.
                _value.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Populates a <see cref="DeviceValueType" /> instance based an a serialized binary stream.
        /// </summary>
        /// <param name="reader">
        ///     A <see cref="BinaryReader" /> to read the binary stream from.
        /// </param>
        /// <param name="count">
        ///     The number of bytes available to read from the <paramref name="reader" /> stream.
        /// </param>
        /// <exception cref="Exception">
        ///     Any Exception occuring while parsing the variable will be rethrown by this method.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            //Ignores length parameter; this object knows how to deserialize itself
            try
            {
                // One D64Duo is read, matching the write. A failure marks the instance Failed and
                // rethrows.
                Globals.UnPack(reader, out _value);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
