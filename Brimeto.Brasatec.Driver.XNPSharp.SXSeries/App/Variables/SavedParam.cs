/*
 * Defines six device value records, each holding two or three typed fields that are written to and
 * read from a binary stream in a fixed field order. Each class reports a fixed type id through
 * Type_Id, from 3595 to 3600, equal to its TypeIdValue constant. Writing calls each field's own
 * ToBinaryStream, or the enum writer for the kind field. Reading unpacks the fields in the same
 * order through Globals.UnPack and sets Parsed to Success, or sets Failure and rethrows. Equality
 * compares the fields in declaration order, and every GetHashCode returns 0.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    /// <summary>
    /// Holds three TD64 arrays that are serialized as one unit, always in the order first, second,
    /// third.
    /// </summary>
    [Data]
    internal class D64ArrayBlock : DeviceValueType
    {
        /// <summary>
        /// Type_Id returns the literal 3595 rather than this constant, so changing one means
        /// changing the other to keep them equal.
        /// </summary>
        public const ushort TypeIdValue = 3595;

        private TArray<TD64> first;
        private TArray<TD64> second;
        private TArray<TD64> third;
        /// <summary>
        /// Gives each field its own new TArray so that Equals and ToBinaryStream, which call
        /// straight into the fields, have an instance to work on.
        /// </summary>
        public D64ArrayBlock()
        {
            first = new TArray<TD64>();
            second = new TArray<TD64>();
            third = new TArray<TD64>();
        }

        /// <summary>
        /// Stores the three arguments directly with no checks, so each must already be usable by
        /// Equals and the serialization methods.
        /// </summary>
        public D64ArrayBlock(TArray<TD64> firstValues, TArray<TD64> secondValues, TArray<TD64> thirdValues)
        {
            first = firstValues;
            second = secondValues;
            third = thirdValues;
        }

        /// <summary>
        /// Each property converts between a plain TD64[] and the TArray wrapper through cast
        /// operators, so callers work with arrays while the fields keep the type that knows how to
        /// serialize itself.
        /// </summary>
        public TD64[] FirstArray { get => (TD64[])first; set => first = (TArray<TD64>)value; }
        public TD64[] SecondArray { get => (TD64[])second; set => second = (TArray<TD64>)value; }
        public TD64[] ThirdArray { get => (TD64[])third; set => third = (TArray<TD64>)value; }
        public override ushort Type_Id => 3595;
        /// <summary>
        /// A constant hash keeps every pair of equal objects on equal hashes, as Equals requires;
        /// every instance therefore gets the same hash value.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Returns false for null. It compares fields only when the runtime type is exactly
        /// D64ArrayBlock, so a subclass instance does not match. Any other type falls through to
        /// the base class comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            bool flag = obj.GetType() != typeof(D64ArrayBlock);
            if (!flag)
            {
                D64ArrayBlock other = (D64ArrayBlock)obj;
                {
                    // The checks run first, second, third and return false at the first field that
                    // differs, so later fields are not compared.
                    bool flag2 = !first.Equals(other.first);
                    if (flag2)
                    {
                        return false;
                    }

                    bool flag3 = !second.Equals(other.second);
                    if (flag3)
                    {
                        return false;
                    }

                    bool flag4 = !third.Equals(other.third);
                    if (flag4)
                    {
                        return false;
                    }

                    return true;
                }
            }

            // Reached only when obj has a runtime type other than D64ArrayBlock.
            return base.Equals(obj);
        }

        /// <summary>
        /// Casting to object makes the null tests plain reference checks instead of calls back into
        /// this operator. If exactly one side is null the result is false, if both are null it is
        /// true, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(D64ArrayBlock left, D64ArrayBlock right)
        {
            bool flag = ((object)left == null) != ((object)right == null);
            {
                if (flag)
                {
                    return false;
                }

                bool flag2 = (object)left == null;
                if (flag2)
                {
                    return true;
                }

                return left.Equals(right);
            }
        }

        /// <summary>
        /// Defined as the negation of ==, so the null rules above apply here too.
        /// </summary>
        public static bool operator !=(D64ArrayBlock left, D64ArrayBlock right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The catch rethrows with a bare throw, so the caller gets the original exception and
        /// stack trace. Bytes written before a failing field stay in the writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                first.ToBinaryStream(writer);
                second.ToBinaryStream(writer);
                third.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in exactly the order ToBinaryStream writes them; reordering either side
        /// breaks the round trip. If the second unpack throws, first keeps its newly read value,
        /// Parsed becomes Failure, and the exception continues to the caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out first);
                Globals.UnPack(reader, out second);
                Globals.UnPack(reader, out third);
                // Success is set only after all three fields have been read.
                base.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    /// <summary>
    /// Two TD64 values with type id 3596. The default constructor starts both at 0.0.
    /// </summary>
    [Data]
    internal class D64Pair : DeviceValueType
    {
        public const ushort TypeIdValue = 3596;
        private TD64 first;
        private TD64 second;
        public D64Pair()
        {
            // Builds each value from an explicit 0.0. D64Duo and D64Twin use TD64's parameterless
            // constructor instead.
            first = new TD64(0.0);
            second = new TD64(0.0);
        }

        public D64Pair(TD64 firstValue, TD64 secondValue)
        {
            first = firstValue;
            second = secondValue;
        }

        public TD64 First { get => first; set => first = value; }
        public TD64 Second { get => second; set => second = value; }
        public override ushort Type_Id => 3596;
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            bool flag = obj.GetType() != typeof(D64Pair);
            if (!flag)
            {
                D64Pair other = (D64Pair)obj;
                {
                    // Casting to object routes the comparison through the TD64 Equals override
                    // taking an object.
                    bool flag2 = !((object)first).Equals((object)other.first);
                    if (flag2)
                    {
                        return false;
                    }

                    bool flag3 = !((object)second).Equals((object)other.second);
                    if (flag3)
                    {
                        return false;
                    }

                    return true;
                }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(D64Pair left, D64Pair right)
        {
            bool flag = ((object)left == null) != ((object)right == null);
            {
                if (flag)
                {
                    return false;
                }

                bool flag2 = (object)left == null;
                if (flag2)
                {
                    return true;
                }

                return left.Equals(right);
            }
        }

        public static bool operator !=(D64Pair left, D64Pair right)
        {
            return !(left == right);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // First is written before second, and ParseBinaryStream unpacks in the same order.
                first.ToBinaryStream(writer);
                second.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors ToBinaryStream field for field. On an exception, Parsed is set to Failure before
        /// the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out first);
                Globals.UnPack(reader, out second);
                base.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    /// <summary>
    /// Pairs a CameraStateKind enum value with a single TU8 payload, under type id 3597.
    /// </summary>
    [Data]
    internal class KindByteRecord : DeviceValueType
    {
        public const ushort TypeIdValue = 3597;
        private CameraStateKind kind;
        private TU8 payload;
        public KindByteRecord()
        {
            // default(CameraStateKind) is the enum's zero value, whether or not a named member has
            // that value.
            kind = default(CameraStateKind);
            payload = new TU8();
        }

        public KindByteRecord(CameraStateKind kindValue, TU8 payloadValue)
        {
            kind = kindValue;
            payload = payloadValue;
        }

        public CameraStateKind Kind { get => kind; set => kind = value; }
        public TU8 Payload { get => payload; set => payload = value; }
        public override ushort Type_Id => 3597;
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            bool flag = obj.GetType() != typeof(KindByteRecord);
            if (!flag)
            {
                KindByteRecord other = (KindByteRecord)obj;
                {
                    // Boxing the enum and comparing through object Equals matches only the same
                    // type with the same underlying value.
                    bool flag2 = !((object)this.kind).Equals((object)other.kind);
                    if (flag2)
                    {
                        return false;
                    }

                    bool flag3 = !((object)payload).Equals((object)other.payload);
                    if (flag3)
                    {
                        return false;
                    }

                    return true;
                }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(KindByteRecord left, KindByteRecord right)
        {
            bool flag = ((object)left == null) != ((object)right == null);
            {
                if (flag)
                {
                    return false;
                }

                bool flag2 = (object)left == null;
                if (flag2)
                {
                    return true;
                }

                return left.Equals(right);
            }
        }

        public static bool operator !=(KindByteRecord left, KindByteRecord right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The enum has no ToBinaryStream of its own, so it goes through the generic
        /// TrblSerializeRoot writer, followed by the payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<CameraStateKind>(this.kind, writer);
                payload.ToBinaryStream(writer);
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
                // ReadEnum's result is cast back to CameraStateKind. It must read the same
                // encoding WriteEnum produced, and the payload is unpacked only after it.
                kind = (CameraStateKind)TrblSerializeRoot.ReadEnum<CameraStateKind>(reader);
                Globals.UnPack(reader, out payload);
                base.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    /// <summary>
    /// Has the same two-TD64 layout as D64Pair and D64Twin, so the serialized fields alone look
    /// alike; the type id 3598 is what tells them apart.
    /// </summary>
    [Data]
    internal class D64Duo : DeviceValueType
    {
        public const ushort TypeIdValue = 3598;
        private TD64 first;
        private TD64 second;
        /// <summary>
        /// Uses TD64's parameterless constructor, whose starting value is whatever TD64 defines.
        /// </summary>
        public D64Duo()
        {
            first = new TD64();
            second = new TD64();
        }

        public D64Duo(TD64 firstValue, TD64 secondValue)
        {
            first = firstValue;
            second = secondValue;
        }

        public TD64 First { get => first; set => first = value; }
        public TD64 Second { get => second; set => second = value; }
        public override ushort Type_Id => 3598;
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            bool flag = obj.GetType() != typeof(D64Duo);
            if (!flag)
            {
                D64Duo other = (D64Duo)obj;
                {
                    // Compares first, then second, and returns false at the first difference.
                    bool flag2 = !((object)first).Equals((object)other.first);
                    if (flag2)
                    {
                        return false;
                    }

                    bool flag3 = !((object)second).Equals((object)other.second);
                    if (flag3)
                    {
                        return false;
                    }

                    return true;
                }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(D64Duo left, D64Duo right)
        {
            bool flag = ((object)left == null) != ((object)right == null);
            {
                if (flag)
                {
                    return false;
                }

                bool flag2 = (object)left == null;
                if (flag2)
                {
                    return true;
                }

                return left.Equals(right);
            }
        }

        public static bool operator !=(D64Duo left, D64Duo right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes first, then second. The catch only rethrows, so failures pass through unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                first.ToBinaryStream(writer);
                second.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unpacks in write order and marks Parsed Success only when both fields are read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out first);
                Globals.UnPack(reader, out second);
                base.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    /// <summary>
    /// Another two-TD64 record, with type id 3599. It is kept distinct from D64Pair and D64Duo only
    /// by that id.
    /// </summary>
    [Data]
    internal class D64Twin : DeviceValueType
    {
        public const ushort TypeIdValue = 3599;
        private TD64 first;
        private TD64 second;
        /// <summary>
        /// Uses TD64's parameterless constructor for both fields.
        /// </summary>
        public D64Twin()
        {
            first = new TD64();
            second = new TD64();
        }

        public D64Twin(TD64 firstValue, TD64 secondValue)
        {
            first = firstValue;
            second = secondValue;
        }

        public TD64 First { get => first; set => first = value; }
        public TD64 Second { get => second; set => second = value; }
        public override ushort Type_Id => 3599;
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            bool flag = obj.GetType() != typeof(D64Twin);
            if (!flag)
            {
                D64Twin other = (D64Twin)obj;
                {
                    // Checks first, then second, and stops at the first mismatch.
                    bool flag2 = !((object)first).Equals((object)other.first);
                    if (flag2)
                    {
                        return false;
                    }

                    bool flag3 = !((object)second).Equals((object)other.second);
                    if (flag3)
                    {
                        return false;
                    }

                    return true;
                }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(D64Twin left, D64Twin right)
        {
            bool flag = ((object)left == null) != ((object)right == null);
            {
                if (flag)
                {
                    return false;
                }

                bool flag2 = (object)left == null;
                if (flag2)
                {
                    return true;
                }

                return left.Equals(right);
            }
        }

        public static bool operator !=(D64Twin left, D64Twin right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes first before second, which ParseBinaryStream depends on.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                first.ToBinaryStream(writer);
                second.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads first then second. On an exception, Parsed becomes Failure and the exception
        /// propagates.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out first);
                Globals.UnPack(reader, out second);
                base.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }

    /// <summary>
    /// A TU32 number followed by a TStringA text, under type id 3600.
    /// </summary>
    [Data]
    internal class NumberStringRecord : DeviceValueType
    {
        public const ushort TypeIdValue = 3600;
        private TU32 number;
        private TStringA text;
        /// <summary>
        /// Creates fresh wrapper instances so that serialization and comparison have objects to
        /// call into.
        /// </summary>
        public NumberStringRecord()
        {
            number = new TU32();
            text = new TStringA();
        }

        public NumberStringRecord(TU32 numberValue, TStringA textValue)
        {
            number = numberValue;
            text = textValue;
        }

        public TU32 Number { get => number; set => number = value; }
        public TStringA Text { get => text; set => text = value; }
        public override ushort Type_Id => 3600;
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            bool flag = obj.GetType() != typeof(NumberStringRecord);
            if (!flag)
            {
                NumberStringRecord other = (NumberStringRecord)obj;
                {
                    // Compares the number first, and the text only if the numbers match.
                    bool flag2 = !((object)number).Equals((object)other.number);
                    if (flag2)
                    {
                        return false;
                    }

                    bool flag3 = !((object)text).Equals((object)other.text);
                    if (flag3)
                    {
                        return false;
                    }

                    return true;
                }
            }

            return base.Equals(obj);
        }

        public static bool operator ==(NumberStringRecord left, NumberStringRecord right)
        {
            bool flag = ((object)left == null) != ((object)right == null);
            {
                if (flag)
                {
                    return false;
                }

                bool flag2 = (object)left == null;
                if (flag2)
                {
                    return true;
                }

                return left.Equals(right);
            }
        }

        public static bool operator !=(NumberStringRecord left, NumberStringRecord right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes the number before the text. TStringA's own ToBinaryStream decides how the string
        /// and its length are encoded.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                number.ToBinaryStream(writer);
                text.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unpacks the number and then the text, the order in which ToBinaryStream writes them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out number);
                Globals.UnPack(reader, out text);
                // Parsed becomes Success only after the text is read as well.
                base.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Marks the failure before rethrowing, so the object's status records that the
                // parse did not complete.
                base.Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
}
