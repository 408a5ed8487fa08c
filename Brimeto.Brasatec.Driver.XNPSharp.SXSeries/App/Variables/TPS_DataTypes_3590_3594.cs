/*
 * Defines six device value types, each reporting a fixed numeric type code, that write their
 * fields to a BinaryWriter and read them back from a BinaryReader. ChannelBytes and WideValueSet
 * hold only library scalar values. CompositeRecord pairs a TripleD32Value with a ChannelBytes, and
 * TaggedRecord pairs one with a single flag value. RecordList and TaggedRecordList each wrap a
 * TArray of one of those two records. Serialization nests: each type writes its members in
 * declaration order and parses them back in that same order through Globals.UnPack, so the two
 * orders must stay identical for a round trip to work.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    /// <summary>
    /// Three values written and read as a unit: a kind followed by a low and a high value, also
    /// nested inside CompositeRecord.
    /// </summary>
    [DataAttribute]
    internal class ChannelBytes : Brimeto.Types.Devices.DeviceValueType
    {
        /// <summary>
        /// Returns the constant TypeCode, so every instance reports 3590 whatever its field values.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return TypeCode;
            }
        }
        /// <summary>
        /// Gives every field a fresh default value, so serializing a newly built instance has a
        /// non-null member to write at each step.
        /// </summary>
        public ChannelBytes() 
        {
            kind = new Brimeto.Types.TU8();
            highValue = new Brimeto.Types.TU8();
            lowValue = new Brimeto.Types.TU8();
        }
        /// <summary>
        /// Parameters come in stream order (kind, low, high), which differs from the order the
        /// default constructor fills them.
        /// </summary>
        public ChannelBytes(Brimeto.Types.TU8 kind, Brimeto.Types.TU8 lowValue, Brimeto.Types.TU8 highValue) 
        {
            this.kind = kind;
            this.lowValue = lowValue;
            this.highValue = highValue;
        }
    
        private Brimeto.Types.TU8 kind;
    
        public Brimeto.Types.TU8 Kind
        {
            get {return this.kind;}
            set {this.kind = value;}
        }
    
        private Brimeto.Types.TU8 lowValue;
    
        public Brimeto.Types.TU8 LowValue
        {
            get {return this.lowValue;}
            set {this.lowValue = value;}
        }
    
        private Brimeto.Types.TU8 highValue;
    
        public Brimeto.Types.TU8 HighValue
        {
            get {return this.highValue;}
            set {this.highValue = value;}
        }
    
        /// <summary>
        /// Type code for this layout; each type in this namespace declares its own distinct value.
        /// </summary>
        public const UInt16 TypeCode = 3590;

        #region Object Members

        /// <summary>
        /// Every instance hashes to 0, so equal instances always share a hash even after their
        /// fields are changed; hash-based collections then separate entries by Equals alone.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Null gives false; an object whose runtime type is not exactly ChannelBytes, including a
        /// subclass, goes to the base comparison; otherwise the three fields are compared one by
        /// one.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null) {
                return false;
            } else if (typeof(ChannelBytes) != obj.GetType()) {
                return base.Equals(obj);
            } else {
                // For example, two separate instances holding the same kind, low and high values
                // compare equal even though they are different objects.
                return this.kind.Equals(((ChannelBytes)obj).kind) && this.lowValue.Equals(((ChannelBytes)obj).lowValue) && this.highValue.Equals(((ChannelBytes)obj).highValue);
            }
        }


        /// <summary>
        /// Both non-null compares by Equals, both null is true, and exactly one null is false.
        /// </summary>
        public static bool operator ==(ChannelBytes left, ChannelBytes right)
        {
            // The casts to object force reference null checks, so this operator does not call
            // itself recursively.
            if ((!(((object)left == null) || ((object)right == null))))
                return left.Equals(right);
            if (((object)left == null && (object)right == null))
                return true;
            else 
                return false;
        }

        public static bool operator !=(ChannelBytes left, ChannelBytes right)
        {
            // Defined as the exact negation of ==, so the two operators cannot disagree.
            return !(left == right);
        }

        #endregion

        #region DataValue Reader Members

        /// <summary>
        /// Writes kind, then lowValue, then highValue; ParseBinaryStream reads in this same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                kind.ToBinaryStream(writer);
                lowValue.ToBinaryStream(writer);
                highValue.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace intact, so the
                // caller sees exactly what the member writer raised.
                throw;
            }    
        }

        /// <summary>
        /// The reader must be positioned at the kind value; three values are consumed in sequence.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out kind);
                Globals.UnPack(reader, out lowValue);
                Globals.UnPack(reader, out highValue);
                // Success is recorded only after all three reads complete.
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Failure is recorded before rethrowing; fields unpacked before the failing read
                // keep their newly read values.
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// A TripleD32Value followed by a ChannelBytes, serialized as the primary's data and then kind,
    /// low and high.
    /// </summary>
    [DataAttribute]
    internal class CompositeRecord : Brimeto.Types.Devices.DeviceValueType
    {
        public override ushort Type_Id
        {
            get
            {
                return TypeCode;
            }
        }
        public CompositeRecord() 
        {
            // Both members start as new instances, so a default record can be written without null
            // members.
            primary = new TripleD32Value();
            secondary = new ChannelBytes();
        }
        public CompositeRecord(TripleD32Value primary, ChannelBytes secondary) 
        {
            this.primary = primary;
            this.secondary = secondary;
        }
    
        private TripleD32Value primary;
    
        public TripleD32Value Primary
        {
            get {return this.primary;}
            set {this.primary = value;}
        }
    
        private ChannelBytes secondary;
    
        public ChannelBytes Secondary
        {
            get {return this.secondary;}
            set {this.secondary = value;}
        }
    
        /// <summary>
        /// Type code 3587, unlike the 3590 to 3594 range of the other types in this namespace.
        /// </summary>
        public const UInt16 TypeCode = 3587;

        #region Object Members

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Same null and exact-type rules as ChannelBytes; two records are equal when both the
        /// primary values and the nested ChannelBytes compare equal.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null) {
                return false;
            } else if (typeof(CompositeRecord) != obj.GetType()) {
                return base.Equals(obj);
            } else {
                return this.primary.Equals(((CompositeRecord)obj).primary) && this.secondary.Equals(((CompositeRecord)obj).secondary);
            }
        }


        public static bool operator ==(CompositeRecord left, CompositeRecord right)
        {
            if ((!(((object)left == null) || ((object)right == null))))
                return left.Equals(right);
            if (((object)left == null && (object)right == null))
                return true;
            else
                return false;
        }

        public static bool operator !=(CompositeRecord left, CompositeRecord right)
        {
            return !(left == right);
        }

        #endregion

        #region DataValue Reader Members

        /// <summary>
        /// Writes the primary value fully before the nested ChannelBytes writes its three values,
        /// so the secondary data always follows the primary.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                primary.ToBinaryStream(writer);
                secondary.ToBinaryStream(writer);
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
                // The primary is unpacked before the secondary, matching ToBinaryStream; swapping
                // these would misread every record.
                Globals.UnPack(reader, out primary);
                Globals.UnPack(reader, out secondary);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Holds a TArray of CompositeRecord and reads or writes it as one unit.
    /// </summary>
    [DataAttribute]
    internal class RecordList : Brimeto.Types.Devices.DeviceValueType
    {
        public override ushort Type_Id
        {
            get
            {
                return TypeCode;
            }
        }
        public RecordList() 
        {
            // Starts with a new, empty-constructed TArray, so a default list has an array to
            // write.
            items = new Brimeto.Types.TArray<CompositeRecord>();
        }
        public RecordList(Brimeto.Types.TArray<CompositeRecord> items) 
        {
            this.items = items;
        }
    
        private Brimeto.Types.TArray<CompositeRecord> items;
    
        /// <summary>
        /// Exposes the records as a plain array through explicit conversions to and from TArray;
        /// the setter converts the given array back into a TArray.
        /// </summary>
        public CompositeRecord[] Items
        {
            get {return (CompositeRecord[])this.items;}
            set {this.items = (Brimeto.Types.TArray<CompositeRecord>)value;}
        }
    
        public const UInt16 TypeCode = 3591;

        #region Object Members

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Null gives false, a different runtime type goes to the base comparison, and two lists
        /// are otherwise equal when their TArray values compare equal.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null) {
                return false;
            } else if (typeof(RecordList) != obj.GetType()) {
                return base.Equals(obj);
            } else {
                return this.items.Equals(((RecordList)obj).items);
            }
        }


        public static bool operator ==(RecordList left, RecordList right)
        {
            if ((!(((object)left == null) || ((object)right == null))))
                return left.Equals(right);
            if (((object)left == null && (object)right == null))
                return true;
            else
                return false;
        }

        public static bool operator !=(RecordList left, RecordList right)
        {
            return !(left == right);
        }

        #endregion

        #region DataValue Reader Members

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The TArray writes its own contents; this type adds nothing before or after it.
                items.ToBinaryStream(writer);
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
                // The whole array is unpacked in one call, and Success is recorded only once that
                // call returns.
                Globals.UnPack(reader, out items);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// A TripleD32Value followed by a single flag value.
    /// </summary>
    [DataAttribute]
    internal class TaggedRecord : Brimeto.Types.Devices.DeviceValueType
    {
        public override ushort Type_Id
        {
            get
            {
                return TypeCode;
            }
        }
        public TaggedRecord() 
        {
            // Both members start as new instances, so a default record can be serialized.
            primary = new TripleD32Value();
            flag = new Brimeto.Types.TU8();
        }
        public TaggedRecord(TripleD32Value primary, Brimeto.Types.TU8 flag) 
        {
            this.primary = primary;
            this.flag = flag;
        }
    
        private TripleD32Value primary;
    
        public TripleD32Value Primary
        {
            get {return this.primary;}
            set {this.primary = value;}
        }
    
        private Brimeto.Types.TU8 flag;
    
        public Brimeto.Types.TU8 Flag
        {
            get {return this.flag;}
            set {this.flag = value;}
        }
    
        public const UInt16 TypeCode = 3592;

        #region Object Members

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equal when both the primary values and the flags compare equal, under the same null and
        /// exact-type rules as the other types here.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null) {
                return false;
            } else if (typeof(TaggedRecord) != obj.GetType()) {
                return base.Equals(obj);
            } else {
                return this.primary.Equals(((TaggedRecord)obj).primary) && this.flag.Equals(((TaggedRecord)obj).flag);
            }
        }


        public static bool operator ==(TaggedRecord left, TaggedRecord right)
        {
			if ((!(((object)left == null) || ((object)right == null))))
                return left.Equals(right);
            if (((object)left == null && (object)right == null))
                return true;
            else
                return false;
        }

        public static bool operator !=(TaggedRecord left, TaggedRecord right)
        {
            return !(left == right);
        }

        #endregion

        #region DataValue Reader Members

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The primary's data comes first and the flag last; ParseBinaryStream reads them
                // in this order.
                primary.ToBinaryStream(writer);
                flag.ToBinaryStream(writer);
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
                // Reads in write order; if the flag read throws, primary already holds the newly
                // parsed value while Parsed becomes Failure.
                Globals.UnPack(reader, out primary);
                Globals.UnPack(reader, out flag);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
    /// <summary>
    /// Holds a TArray of TaggedRecord and serializes it as one unit, in the same way RecordList
    /// handles CompositeRecord.
    /// </summary>
    [DataAttribute]
    internal class TaggedRecordList : Brimeto.Types.Devices.DeviceValueType
    {
        public override ushort Type_Id
        {
            get
            {
                return TypeCode;
            }
        }
        public TaggedRecordList() 
        {
            // Starts with a new TArray, so a default list has an array to write.
            entries = new Brimeto.Types.TArray<TaggedRecord>();
        }
        public TaggedRecordList(Brimeto.Types.TArray<TaggedRecord> entries) 
        {
            this.entries = entries;
        }
    
        private Brimeto.Types.TArray<TaggedRecord> entries;
    
        /// <summary>
        /// Converts between the stored TArray and a plain TaggedRecord array through explicit
        /// conversions on every get and set.
        /// </summary>
        public TaggedRecord[] Entries
        {
            get {return (TaggedRecord[])this.entries;}
            set {this.entries = (Brimeto.Types.TArray<TaggedRecord>)value;}
        }
    
        public const UInt16 TypeCode = 3593;

        #region Object Members

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Same null and exact-type rules as the other types; two lists are otherwise equal when
        /// their TArray values compare equal.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null) {
                return false;
            } else if (typeof(TaggedRecordList) != obj.GetType()) {
                return base.Equals(obj);
            } else {
                return this.entries.Equals(((TaggedRecordList)obj).entries);
            }
        }


        public static bool operator ==(TaggedRecordList left, TaggedRecordList right)
        {
			if ((!(((object)left == null) || ((object)right == null))))
                return left.Equals(right);
            if (((object)left == null && (object)right == null))
                return true;
            else
                return false;
        }

        public static bool operator !=(TaggedRecordList left, TaggedRecordList right)
        {
            return !(left == right);
        }

        #endregion

        #region DataValue Reader Members

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The TArray writes its own contents, so the list's stream layout is exactly the
                // array's layout.
                entries.ToBinaryStream(writer);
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
                // One UnPack call reads the whole array; Parsed becomes Success only after it
                // returns.
                Globals.UnPack(reader, out entries);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Four TD64 values serialized in order, first to fourth.
    /// </summary>
    [DataAttribute]
    internal class WideValueSet : Brimeto.Types.Devices.DeviceValueType
    {
        public override ushort Type_Id
        {
            get
            {
                return TypeCode;
            }
        }
        public WideValueSet() 
        {
            // All four values start as new instances, so a default set can be written without null
            // members.
            firstWord = new Brimeto.Types.TD64();
            secondWord = new Brimeto.Types.TD64();
            thirdWord = new Brimeto.Types.TD64();
            fourthWord = new Brimeto.Types.TD64();
        }
        public WideValueSet(Brimeto.Types.TD64 firstWord, Brimeto.Types.TD64 secondWord, Brimeto.Types.TD64 thirdWord, Brimeto.Types.TD64 fourthWord) 
        {
            this.firstWord = firstWord;
            this.secondWord = secondWord;
            this.thirdWord = thirdWord;
            this.fourthWord = fourthWord;
        }
    
        private Brimeto.Types.TD64 firstWord;
    
        public Brimeto.Types.TD64 FirstWord
        {
            get {return this.firstWord;}
            set {this.firstWord = value;}
        }
    
        private Brimeto.Types.TD64 secondWord;
    
        public Brimeto.Types.TD64 SecondWord
        {
            get {return this.secondWord;}
            set {this.secondWord = value;}
        }
    
        private Brimeto.Types.TD64 thirdWord;
    
        public Brimeto.Types.TD64 ThirdWord
        {
            get {return this.thirdWord;}
            set {this.thirdWord = value;}
        }
    
        private Brimeto.Types.TD64 fourthWord;
    
        public Brimeto.Types.TD64 FourthWord
        {
            get {return this.fourthWord;}
            set {this.fourthWord = value;}
        }
    
        public const UInt16 TypeCode = 3594;

        #region Object Members

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equal only when all four values compare equal in order; comparison stops at the first
        /// mismatch.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null) {
                return false;
            } else if (typeof(WideValueSet) != obj.GetType()) {
                return base.Equals(obj);
            } else {
                return this.firstWord.Equals(((WideValueSet)obj).firstWord) && this.secondWord.Equals(((WideValueSet)obj).secondWord) && this.thirdWord.Equals(((WideValueSet)obj).thirdWord) && this.fourthWord.Equals(((WideValueSet)obj).fourthWord);
            }
        }


        public static bool operator ==(WideValueSet left, WideValueSet right)
        {
            if ((!(((object)left == null) || ((object)right == null))))
                return left.Equals(right);
            if (((object)left == null && (object)right == null))
                return true;
            else
                return false;
        }

        public static bool operator !=(WideValueSet left, WideValueSet right)
        {
            return !(left == right);
        }

        #endregion

        #region DataValue Reader Members

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes the four values in declaration order; ParseBinaryStream must read them
                // back in this same order.
                firstWord.ToBinaryStream(writer);
                secondWord.ToBinaryStream(writer);
                thirdWord.ToBinaryStream(writer);
                fourthWord.ToBinaryStream(writer);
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
                // Reads first to fourth in write order; a failure partway leaves the earlier
                // values already replaced and Parsed set to Failure.
                Globals.UnPack(reader, out firstWord);
                Globals.UnPack(reader, out secondWord);
                Globals.UnPack(reader, out thirdWord);
                Globals.UnPack(reader, out fourthWord);
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
        #endregion
    }
}
