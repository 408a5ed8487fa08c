using System.IO;
using System.Text;

namespace Brimeto.Types
{
    // Fixed-size values are written little-endian in their natural width (TBool as one byte).

    [Data]
    class TU8 : TrblType<byte>
    {
        public TU8() : this(default(byte)) { }
        /// <summary>
        /// The size argument is the width of the binary form: 1 here, 2 for TU16, 4 for TU32, 8 for
        /// TU64.
        /// </summary>
        public TU8(byte value) : base(value, 1) { }
        public override ushort Type_Id { get { return Globals.TypeId_TU8; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        /// <summary>
        /// count is ignored. One byte is read whatever its value.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadByte(); Parsed = ParsedStatus.Complete; }
        public static TU8 MinValue { get { return new TU8(byte.MinValue); } }
        /// <summary>
        /// The conversion is implicit in both directions, so a byte can be passed wherever a TU8 is
        /// expected. Each conversion creates a new instance.
        /// </summary>
        public static implicit operator TU8(byte value) { return new TU8(value); }
        /// <summary>
        /// This dereferences its argument, so converting a null TU8 throws.
        /// </summary>
        public static implicit operator byte(TU8 value) { return value.Value; }
    }

    [Data]
    class TU16 : TrblType<ushort>
    {
        public TU16() : this(default(ushort)) { }
        public TU16(ushort value) : base(value, 2) { }
        public override ushort Type_Id { get { return Globals.TypeId_TU16; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadUInt16(); Parsed = ParsedStatus.Complete; }
        public static implicit operator TU16(ushort value) { return new TU16(value); }
        public static implicit operator ushort(TU16 value) { return value.Value; }
        /// <summary>
        /// Convert.ToUInt16 throws for an enum member outside 0..65535, such as a negative one.
        /// </summary>
        public static explicit operator TU16(System.Enum value) { return new TU16(System.Convert.ToUInt16(value)); }
    }

    [Data]
    class TU32 : TrblType<uint>
    {
        public TU32() : this(default(uint)) { }
        public TU32(uint value) : base(value, 4) { }
        public override ushort Type_Id { get { return Globals.TypeId_TU32; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        /// <summary>
        /// BinaryReader reads little-endian on every machine, so the bytes 01 00 00 00 give 1.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadUInt32(); Parsed = ParsedStatus.Complete; }
        public static TU32 MinValue { get { return new TU32(uint.MinValue); } }
        public static implicit operator TU32(uint value) { return new TU32(value); }
        /// <summary>
        /// In an unchecked context only the low 32 bits are kept, so -1 becomes 4294967295 and
        /// 4294967296 becomes 0.
        /// </summary>
        public static explicit operator TU32(long value) { return new TU32((uint)value); }
        /// <summary>
        /// Unlike TU8 and TU16, there is no implicit conversion to a number. Reading the value
        /// needs a cast or Value.
        /// </summary>
        public static explicit operator uint(TU32 value) { return value.Value; }
        public static explicit operator long(TU32 value) { return value.Value; }
    }

    [Data]
    class TU64 : TrblType<ulong>
    {
        public TU64() : this(default(ulong)) { }
        public TU64(ulong value) : base(value, 8) { }
        public override ushort Type_Id { get { return Globals.TypeId_TU64; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadUInt64(); Parsed = ParsedStatus.Complete; }
    }

    [Data]
    class TS8 : TrblType<sbyte>
    {
        public TS8() : this(default(sbyte)) { }
        public TS8(sbyte value) : base(value, 1) { }
        public override ushort Type_Id { get { return Globals.TypeId_TS8; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadSByte(); Parsed = ParsedStatus.Complete; }
        public static implicit operator TS8(sbyte value) { return new TS8(value); }
    }

    [Data]
    class TS16 : TrblType<short>
    {
        public TS16() : this(default(short)) { }
        public TS16(short value) : base(value, 2) { }
        public override ushort Type_Id { get { return Globals.TypeId_TS16; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadInt16(); Parsed = ParsedStatus.Complete; }
        public static implicit operator TS16(short value) { return new TS16(value); }
        public static explicit operator short(TS16 value) { return value.Value; }
    }

    [Data]
    class TS32 : TrblType<int>
    {
        public TS32() : this(default(int)) { }
        public TS32(int value) : base(value, 4) { }
        public override ushort Type_Id { get { return Globals.TypeId_TS32; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadInt32(); Parsed = ParsedStatus.Complete; }
    }

    [Data]
    class TS64 : TrblType<long>
    {
        public TS64() : this(default(long)) { }
        public TS64(long value) : base(value, 8) { }
        public override ushort Type_Id { get { return Globals.TypeId_TS64; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadInt64(); Parsed = ParsedStatus.Complete; }
    }

    [Data]
    class TD32 : TrblType<float>
    {
        public TD32() : this(default(float)) { }
        public TD32(float value) : base(value, 4) { }
        public override ushort Type_Id { get { return Globals.TypeId_TD32; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        /// <summary>
        /// The float is written as its raw IEEE bits, so NaN and negative zero survive a write and
        /// read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadSingle(); Parsed = ParsedStatus.Complete; }
        public static implicit operator TD32(float value) { return new TD32(value); }
        public static implicit operator float(TD32 value) { return value.Value; }
    }

    [Data]
    class TD64 : TrblType<double>
    {
        public TD64() : this(default(double)) { }
        public TD64(double value) : base(value, 8) { }
        public override ushort Type_Id { get { return Globals.TypeId_TD64; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadDouble(); Parsed = ParsedStatus.Complete; }
        public static implicit operator TD64(double value) { return new TD64(value); }
        public static explicit operator double(TD64 value) { return value.Value; }
    }

    [Data]
    class TBool : TrblType<bool>
    {
        public TBool() : this(default(bool)) { }
        public TBool(bool value) : base(value, 1) { }
        public override ushort Type_Id { get { return Globals.TypeId_TBool; } }
        /// <summary>
        /// BinaryWriter writes true as 1 and false as 0. When reading, any nonzero byte is true.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(Value); }
        public override void ParseBinaryStream(BinaryReader reader, int count) { Value = reader.ReadBoolean(); Parsed = ParsedStatus.Complete; }
        public static implicit operator TBool(bool value) { return new TBool(value); }
        public static explicit operator bool(TBool value) { return value.Value; }
    }

    /// <summary>
    /// Text as a 7-bit encoded byte length (Globals.WriteLength) followed by the bytes, one byte per character.
    /// </summary>
    [Data]
    class TStringA : TrblType<string>
    {
        /// <summary>
        /// The default is empty, not null. A null Value is still written as an empty string and
        /// reads back as empty.
        /// </summary>
        public TStringA() : this(string.Empty) { }
        /// <summary>
        /// Size 0 is passed because the encoded size depends on the text, so no fixed size is
        /// stored.
        /// </summary>
        public TStringA(string value) : base(value, 0) { }
        public override ushort Type_Id { get { return Globals.TypeId_TStringA; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Characters above U+00FF have no Latin-1 byte and are replaced, so such text does not
            // read back unchanged.
            byte[] bytes = Encoding.Latin1.GetBytes(Value ?? string.Empty);
            // The prefix counts bytes, which for Latin-1 equals the character count. "abc" is
            // written as length 3 followed by three bytes.
            Globals.WriteLength(bytes.Length, writer);
            writer.Write(bytes);
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // At end of stream ReadBytes returns fewer bytes. The shorter text is then kept
            // without any error.
            Value = Encoding.Latin1.GetString(reader.ReadBytes(Globals.ReadLength(reader)));
            Parsed = ParsedStatus.Complete;
        }
        public static implicit operator TStringA(string value) { return new TStringA(value); }
        /// <summary>
        /// This conversion is null-safe: a null TStringA gives a null string, unlike the numeric
        /// conversions, which throw on null.
        /// </summary>
        public static implicit operator string(TStringA value) { return value == null ? null : value.Value; }
    }

    /// <summary>
    /// Text as a 7-bit encoded byte length (Globals.WriteLength) followed by the bytes, UTF-16LE.
    /// </summary>
    [Data]
    class TStringW : TrblType<string>
    {
        public TStringW() : this(string.Empty) { }
        public TStringW(string value) : base(value, 0) { }
        public override ushort Type_Id { get { return Globals.TypeId_TStringW; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // UTF-16LE uses two bytes per char and GetBytes adds no byte-order mark, so "ab" gets
            // a prefix of 4.
            byte[] bytes = Encoding.Unicode.GetBytes(Value ?? string.Empty);
            Globals.WriteLength(bytes.Length, writer);
            writer.Write(bytes);
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Value = Encoding.Unicode.GetString(reader.ReadBytes(Globals.ReadLength(reader)));
            Parsed = ParsedStatus.Complete;
        }
        public static implicit operator TStringW(string value) { return new TStringW(value); }
        public static implicit operator string(TStringW value) { return value == null ? null : value.Value; }
    }
}
