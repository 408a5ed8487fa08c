using System;
using System.Globalization;
using System.IO;

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Root of every serializable protocol class (value types, variables, functions), with the
    /// enum helpers the generated classes call. An enum is written little-endian in the width of
    /// its underlying type (a byte enum takes one byte, a plain enum four).
    /// </summary>
    abstract class TrblSerializeRoot : ITrblTypeSerialize
    {
        public ParsedStatus Parsed { get; protected set; }

        public virtual void ToBinaryStream(BinaryWriter writer) { }

        public virtual void ParseBinaryStream(BinaryReader reader, int count) { Parsed = ParsedStatus.Complete; }

        public void ParseBinaryStream(BinaryReader reader) { ParseBinaryStream(reader, 1); }

        public static void WriteEnum<T>(object value, BinaryWriter writer)
        {
            WriteEnum(typeof(T).IsEnum ? Enum.ToObject(typeof(T), value) : value, writer);
        }

        public static void WriteEnum(object value, BinaryWriter writer)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: writer.Write((byte)Convert.ToInt64(value)); break;
                case TypeCode.Int16: case TypeCode.UInt16: writer.Write((ushort)Convert.ToInt64(value)); break;
                case TypeCode.Int64: case TypeCode.UInt64: writer.Write(Convert.ToUInt64(value, CultureInfo.InvariantCulture)); break;
                default: writer.Write((uint)Convert.ToInt64(value)); break;
            }
        }

        public static T ReadEnum<T>(BinaryReader reader)
        {
            object raw;
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.Byte: raw = reader.ReadByte(); break;
                case TypeCode.SByte: raw = reader.ReadSByte(); break;
                case TypeCode.Int16: raw = reader.ReadInt16(); break;
                case TypeCode.UInt16: raw = reader.ReadUInt16(); break;
                case TypeCode.UInt32: raw = reader.ReadUInt32(); break;
                case TypeCode.Int64: raw = reader.ReadInt64(); break;
                case TypeCode.UInt64: raw = reader.ReadUInt64(); break;
                default: raw = reader.ReadInt32(); break;
            }
            return typeof(T).IsEnum ? (T)Enum.ToObject(typeof(T), raw) : (T)raw;
        }
    }

    /// <summary>
    /// Other spelling of <see cref="TrblSerializeRoot"/> used by part of the generated classes.
    /// </summary>
    abstract class CalrivoSerializeRoot : TrblSerializeRoot { }
}
