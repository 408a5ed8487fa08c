/*
 * Holds shared helpers for the protocol types. A fixed table pairs each type name with its .NET
 * type, its wrapper type and a numeric id, and a name lookup searches that table. A generic unpack
 * default-constructs an object and lets it parse itself from a reader. WriteLength and ReadLength
 * must be used as a pair, since they share a layout of 7 bits per byte with the low group first.
 */
using System;
using System.IO;

namespace Brimeto.Types
{
    class Globals
    {
        #region Class Definitions
        /// <summary>
        /// One row of TypeMapping; in every row of that table ResolvedType equals TypeName.
        /// </summary>
        internal class TypeInfo
        {
            public string TypeName;
            public string ResolvedType;
            public Type CSharpType;
            public Type BrimetoType;
            public UInt16 TypeId;

            public TypeInfo(
                string typeName,
                Type csharpType,
                Type brimetoType,
                string resolvedType,
                UInt16 typeId
                )
            {
                TypeName = typeName;

                ResolvedType = resolvedType;

                CSharpType = csharpType;

                BrimetoType = brimetoType;

                TypeId = typeId;

            }
        }
        #endregion
        #region Public Static Fields

        /// <summary>
        /// Ids 1 to 11 cover the fixed-size numeric and boolean types, and the blob and string
        /// types use 20 to 22.
        /// </summary>
        public const UInt16 TypeId_TU8 = 1;
        public const UInt16 TypeId_TU16 = 2;
        public const UInt16 TypeId_TU32 = 3;
        public const UInt16 TypeId_TU64 = 4;
        public const UInt16 TypeId_TS8 = 5;
        public const UInt16 TypeId_TS16 = 6;
        public const UInt16 TypeId_TS32 = 7;
        public const UInt16 TypeId_TS64 = 8;
        public const UInt16 TypeId_TD32 = 9;
        public const UInt16 TypeId_TD64 = 10;
        public const UInt16 TypeId_TBool = 11;
        public const UInt16 TypeId_TBlob = 20;
        public const UInt16 TypeId_TStringA = 21;
        public const UInt16 TypeId_TStringW = 22;

        /// <summary>
        /// TStringA and TStringW both use typeof(String) as their .NET type, so CSharpType alone
        /// does not pick out a row; TypeName and TypeId are unique.
        /// </summary>
        public static TypeInfo[] TypeMapping = new TypeInfo[]
            {
                new TypeInfo("TU8",     typeof(Byte),   typeof(TU8),    "TU8",      TypeId_TU8),
                new TypeInfo("TU16",    typeof(UInt16), typeof(TU16),   "TU16",     TypeId_TU16),
                new TypeInfo("TU32",    typeof(UInt32), typeof(TU32),   "TU32",     TypeId_TU32),
                new TypeInfo("TU64",    typeof(UInt64), typeof(TU64),   "TU64",     TypeId_TU64),
                new TypeInfo("TS8",     typeof(SByte),  typeof(TS8),    "TS8",      TypeId_TS8),
                new TypeInfo("TS16",    typeof(Int16),  typeof(TS16),   "TS16",     TypeId_TS16),
                new TypeInfo("TS32",    typeof(Int32),  typeof(TS32),   "TS32",     TypeId_TS32),
                new TypeInfo("TS64",    typeof(Int64),  typeof(TS64),   "TS64",     TypeId_TS64),
                new TypeInfo("TD32",    typeof(Single), typeof(TD32),   "TD32",     TypeId_TD32),
                new TypeInfo("TD64",    typeof(Double), typeof(TD64),   "TD64",     TypeId_TD64),
                new TypeInfo("TBool",   typeof(Boolean),typeof(TBool),  "TBool",    TypeId_TBool),
                new TypeInfo("TBlob",   typeof(byte[]), typeof(TBlob),  "TBlob",    TypeId_TBlob),
                new TypeInfo("TStringA",typeof(String), typeof(TStringA),
                                                                        "TStringA",  TypeId_TStringA),
                new TypeInfo("TStringW",typeof(String), typeof(TStringW),
                                                                        "TStringW",  TypeId_TStringW)
            };

        #endregion
        #region Public Static Methods

        /// <summary>
        /// Linear search using an ordinal, case-sensitive comparison on TypeName. It returns null
        /// for an unknown or null name rather than throwing.
        /// </summary>
        public static TypeInfo GetTypeInfo(string typeName)
        {
            foreach (TypeInfo item in TypeMapping)
            {
                if (item.TypeName == typeName)
                    return item;
            }
            
            return null;
        }

        /// <summary>
        /// Always creates a fresh object. If T does not implement ITrblTypeSerialize, the
        /// default-constructed instance comes back without any bytes being read. The parse is
        /// called with a count of 1.
        /// </summary>
        public static void UnPack<T>(BinaryReader reader, out T obj)
            where T : new()
        {
            obj = new T();

            ITrblTypeSerialize serialize = obj as ITrblTypeSerialize;

            if (serialize != null)
                serialize.ParseBinaryStream(reader, 1);
        }

        public static void DebugOut(string message)
        {
            System.Diagnostics.Debug.WriteLine(message);
        }

        /// <summary>
        /// Emits 7 bits per byte, lowest group first, and sets 0x80 on every byte except the last.
        /// For 300 (0x12C), 300 &amp; 0x7F = 0x2C with more to come gives 0xAC, then 2 gives 0x02,
        /// so the output is AC 02. Zero is written as a single 0x00 byte, because the loop would
        /// otherwise write nothing.
        /// </summary>
        public static void WriteLength(int length, BinaryWriter writer)
        {
            if (length == 0) { writer.Write((Byte)0); return; }
            
            while (length > 0)
            {
                byte temp = (byte)(length & 0x7F);
                if ((length = length >> 7) > 0) temp |= 0x80;
                writer.Write(temp);
            }
        }

        /// <summary>
        /// Reverses WriteLength. Each byte adds its low 7 bits at bit position 7 * length, and the
        /// first byte without 0x80 ends the value. Reading AC 02 gives 0x2C, then adds 2 &lt;&lt; 7
        /// = 256, so 300. Running out of input surfaces as the reader's EndOfStreamException.
        /// </summary>
        public static int ReadLength(BinaryReader reader)
        {
            int result = 0;
            int length = 0;
            byte temp;
            do
            {
                temp = reader.ReadByte();
                if ((temp & 0x80) != 0x80)
                    return (result |= (temp & 0x7F) << (7 * length));
                result |= (byte)(temp & 0x7F) << (7 * length);
                length++;
            } while (true);
        }

        #endregion
    }
}
