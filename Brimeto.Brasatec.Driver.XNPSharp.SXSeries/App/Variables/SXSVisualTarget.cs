/*
 * Defines three variable classes that each wrap one payload value, and two record classes that
 * group several typed fields, all built on base types from Brimeto.Types. Each class reports fixed
 * identifiers through overridden properties and compares instances by field values. Writing hands
 * each field to its own ToBinaryStream, and reading fills the fields one after another with
 * Globals.UnPack. Parsing sets the inherited Parsed status to success after the last field, or to
 * failure before the exception is rethrown. The fields are read in the same order they are
 * written, because these methods put no tags or lengths between values.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    /// <summary>
    /// Wraps one Position64Value under identifier 3591; the payload is serialized by delegating to
    /// the value itself, so this class adds no bytes of its own.
    /// </summary>
    [VariableAttribute()]
    class StructVariable : VariableType
    {
        /// <summary>
        /// Starts with a freshly constructed Position64Value, so Data is set before any comparison
        /// or serialization reads it.
        /// </summary>
        public StructVariable()
        {
            Data = new Position64Value();
        }

        /// <summary>
        /// Stores the argument as given; no check or default replaces it.
        /// </summary>
        public StructVariable(Position64Value data)
        {
            Data = data;
        }

        #region Fields 
        private Position64Value data;
        /// <summary>
        /// Being const, the identifier can be read without an instance and is compiled into any
        /// code that uses it; Variable_Id returns it.
        /// </summary>
        public const ushort DefaultId = 3591;
        #endregion

        #region Properties

        public Position64Value Data
        {
            get { return data; }
            set { data = value; }
        }

        public override ushort Variable_Id
        {
            get { return DefaultId; }
        }

        /// <summary>
        /// The three variable classes in this file all return category 1 and interface id 14; they
        /// differ only in Variable_Id and in payload type.
        /// </summary>
        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 14; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Returning the same hash for every instance stays consistent with Equals, which compares
        /// payloads that can change through the public setter; hash-based collections then put all
        /// instances in one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object whose runtime type is exactly StructVariable gets the payload comparison;
        /// derived types and other types fall through to base.Equals. Example: two distinct
        /// instances built from equal Position64Value payloads compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(StructVariable))
            {
                StructVariable tmp = (StructVariable)obj;

                if (!this.Data.Equals(tmp.Data))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The casts to object keep the null tests on reference comparison; testing with == on
        /// StructVariable would call this operator again and recurse without end.
        /// </summary>
        public static bool operator ==(StructVariable a, StructVariable b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Both operands are non-null here, so the value comparison in Equals decides the
            // result.
            return a.Equals(b);
        }

        /// <summary>
        /// Defined as the negation of == so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(StructVariable a, StructVariable b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the binary stream. IInterface.
        /// </summary>
        /// <param name="writer">Writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Writes only the payload; the identifiers are not written by this method.
                this.data.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the binary stream. IInterface.
        /// </summary>
        /// <param name="reader">Reader.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // UnPack fills the backing field through its out parameter and bypasses the Data
                // setter; Parsed is set to success only after it returns.
                Globals.UnPack(reader, out this.data);
                Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // The failed status is stored before the exception propagates, so a caller that
                // catches it can still read that state from the object.
                Parsed = ParsedStatus.ParsedFail;
                throw;
            }
        }

        #endregion

    }

    /// <summary>
    /// Same pattern as StructVariable, with a TD32 payload under identifier 3590.
    /// </summary>
    [VariableAttribute()]
    class Float32Variable : VariableType
    {
        public Float32Variable()
        {
            // The default payload is a TD32 built from 30f, not zero, so an instance made without
            // arguments writes that value until Data is replaced.
            Data = new TD32(30f);
        }

        public Float32Variable(TD32 data)
        {
            Data = data;
        }

        private TD32 data;
        public const ushort DefaultId = 3590;
        #region Properties

        public TD32 Data
        {
            get { return data; }
            set { data = value; }
        }

        public override ushort Variable_Id
        {
            get { return DefaultId; }
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 14; }
        }
        #endregion

        #region Methods

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // The exact runtime-type match means a subclass instance never reaches the TD32
            // comparison and uses base.Equals instead.
            if (obj.GetType() == typeof(Float32Variable))
            {
                Float32Variable tmp = (Float32Variable)obj;

                if (!this.Data.Equals(tmp.Data))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(Float32Variable a, Float32Variable b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(Float32Variable a, Float32Variable b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the binary stream. IInterface.
        /// </summary>
        /// <param name="writer">Writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Output is only the TD32 payload's own bytes.
                this.data.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the binary stream. IInterface.
        /// </summary>
        /// <param name="reader">Reader.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads back exactly what ToBinaryStream wrote; the count argument does not change
                // how much is read.
                Globals.UnPack(reader, out this.data);
                Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ParsedFail;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Same pattern again, with a TS32 payload under identifier 3592.
    /// </summary>
    [VariableAttribute()]
    class Int32Variable : VariableType
    {
        public Int32Variable()
        {
            // The default payload is the TS32 value 220; an instance built without arguments
            // carries it until Data is set.
            Data = new TS32(220);
        }

        public Int32Variable(TS32 data)
        {
            Data = data;
        }

        private TS32 data;
        public const ushort DefaultId = 3592;
        #region Properties

        public TS32 Data
        {
            get { return data; }
            set { data = value; }
        }

        public override ushort Variable_Id
        {
            get { return DefaultId; }
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 14; }
        }
        #endregion

        #region Methods
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact Int32Variable is compared by its TS32 payload; any other type goes to
            // base.Equals.
            if (obj.GetType() == typeof(Int32Variable))
            {
                Int32Variable tmp = (Int32Variable)obj;

                if (!this.Data.Equals(tmp.Data))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(Int32Variable a, Int32Variable b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(Int32Variable a, Int32Variable b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the binary stream. IInterface.
        /// </summary>
        /// <param name="writer">Writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.data.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the binary stream. IInterface.
        /// </summary>
        /// <param name="reader">Reader.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // On an exception the field keeps whatever UnPack left in it, and Parsed becomes
                // failed in the catch block.
                Globals.UnPack(reader, out this.data);
                Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ParsedFail;
                throw;
            }
        }
        #endregion

    }

    /// <summary>
    /// Groups nine fields under identifier 9473, which is reported through Type_Id rather than the
    /// Variable_Id used by the variable classes.
    /// </summary>
    [DataAttribute()]
    class ConfigurationRecord : DeviceValueType
    {
        public ConfigurationRecord()
        {
            // Each field gets its own fresh instance; Kind receives the enum's zero value through
            // default(PortMode).
            Start = new TS32();
            Length = new TS32();
            Mode = new StatusRecord2();
            Enabled = new TBool();
            Kind = default(PortMode);
            Minimum = new TD64();
            Maximum = new TD64();
            Average = new TD64();
            Deviation = new TD64();
            return;
        }
        /// <summary>
        /// Stores all nine arguments as given, with no validation of the start, length or statistic
        /// values.
        /// </summary>
        public ConfigurationRecord(TS32 start, TS32 length, StatusRecord2 mode, TBool enabled, PortMode kind, TD64 minimum, TD64 maximum, TD64 average, TD64 deviation)
        {
            this.Start = start;
            this.Length = length;
            this.Mode = mode;
            this.Enabled = enabled;
            this.Kind = kind;
            this.Minimum = minimum;
            this.Maximum = maximum;
            this.Average = average;
            this.Deviation = deviation;
            return;
        }


        #region Fields
        private TS32 start;
        private TS32 length;
        private StatusRecord2 mode;
        private TBool enabled;
        private PortMode kind;
        private TD64 minimum;
        private TD64 maximum;
        private TD64 average;
        private TD64 deviation;
        public const ushort DefaultId = 9473;
        #endregion

        #region Properties

        public TS32 Start
        {
            get { return start; }
            set { start = value; }
        }
        public TS32 Length
        {
            get { return length; }
            set { length = value; }
        }
        public StatusRecord2 Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        public TBool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        public PortMode Kind
        {
            get { return kind; }
            set { kind = value; }
        }
        public TD64 Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }
        public TD64 Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }
        public TD64 Average
        {
            get { return average; }
            set { average = value; }
        }
        public TD64 Deviation
        {
            get { return deviation; }
            set { deviation = value; }
        }

        public override ushort Type_Id
        {
            get { return DefaultId; }
        }
        #endregion

        #region Methods

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares the nine fields in serialization order and returns at the first mismatch.
        /// Example: two records that differ only in Deviation pass eight checks and return false on
        /// the ninth.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(ConfigurationRecord))
            {
                ConfigurationRecord tmp = (ConfigurationRecord)obj;
                if (!this.Start.Equals(tmp.Start))
                    return false;
                if (!this.Length.Equals(tmp.Length))
                    return false;
                if (!this.Mode.Equals(tmp.Mode))
                    return false;
                if (!this.Enabled.Equals(tmp.Enabled))
                    return false;
                if (!this.Kind.Equals(tmp.Kind))
                    return false;
                if (!this.Minimum.Equals(tmp.Minimum))
                    return false;
                if (!this.Maximum.Equals(tmp.Maximum))
                    return false;
                if (!this.Average.Equals(tmp.Average))
                    return false;
                if (!this.Deviation.Equals(tmp.Deviation))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ConfigurationRecord a, ConfigurationRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(ConfigurationRecord a, ConfigurationRecord b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the binary stream. IInterface.
        /// </summary>
        /// <param name="writer">Writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The write order is the binary layout: start, length, mode, enabled, kind,
                // minimum, maximum, average, deviation. ParseBinaryStream reads in the same order,
                // and changing one without the other shifts every later field.
                this.start.ToBinaryStream(writer);
                this.length.ToBinaryStream(writer);
                this.mode.ToBinaryStream(writer);
                this.enabled.ToBinaryStream(writer);
                // The enum field has no ToBinaryStream of its own, so it is written through the
                // generic WriteEnum helper.
                TrblSerializeRoot.WriteEnum<PortMode>(this.kind, writer);
                this.minimum.ToBinaryStream(writer);
                this.maximum.ToBinaryStream(writer);
                this.average.ToBinaryStream(writer);
                this.deviation.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Reads the binary stream. IInterface.
        /// </summary>
        /// <param name="reader">Reader.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack consumes the next bytes from the reader. If one throws, the fields
                // unpacked before it already hold new values while the rest keep their old ones.
                Globals.UnPack(reader, out this.start);
                Globals.UnPack(reader, out this.length);
                Globals.UnPack(reader, out this.mode);
                Globals.UnPack(reader, out this.enabled);
                // ReadEnum's result is cast to PortMode before it is assigned, mirroring WriteEnum
                // on the write side.
                this.kind = (PortMode)TrblSerializeRoot.ReadEnum<PortMode>(reader);
                Globals.UnPack(reader, out this.minimum);
                Globals.UnPack(reader, out this.maximum);
                Globals.UnPack(reader, out this.average);
                Globals.UnPack(reader, out this.deviation);

                // Success is recorded only after all nine fields have been read without an
                // exception.
                Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // The exception still propagates after the status is set, so the caller sees the
                // failure.
                Parsed = ParsedStatus.ParsedFail;
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Groups three TU32 values and one TU8 under identifier 9474; of the serialization methods,
    /// only parsing is overridden here.
    /// </summary>
    [DataAttribute()]
    class UnsignedCounterRecord : DeviceValueType
    {
        public UnsignedCounterRecord()
        {
            // Each field starts as a freshly constructed value of its type.
            Primary = new TU32();
            Flags = new TU8();
            Secondary = new TU32();
            Tertiary = new TU32();
            return;
        }
        /// <summary>
        /// Stores the four arguments as given, with no checks.
        /// </summary>
        public UnsignedCounterRecord(TU32 primary, TU8 flags, TU32 secondary, TU32 tertiary)
        {
            this.Primary = primary;
            this.Flags = flags;
            this.Secondary = secondary;
            this.Tertiary = tertiary;
            return;
        }

        #region Fields
        private TU32 primary;
        private TU8 flags;
        private TU32 secondary;
        private TU32 tertiary;
        public const ushort DefaultId = 9474;
        #endregion

        #region Properties

        public TU32 Primary
        {
            get { return primary; }
            set { primary = value; }
        }
        public TU8 Flags
        {
            get { return flags; }
            set { flags = value; }
        }
        public TU32 Secondary
        {
            get { return secondary; }
            set { secondary = value; }
        }
        public TU32 Tertiary
        {
            get { return tertiary; }
            set { tertiary = value; }
        }

        public override ushort Type_Id
        {
            get { return DefaultId; }
        }


        #endregion

        #region Methods

        /// <summary>
        /// The constant hash stays consistent with the field-by-field Equals below, even though the
        /// setters can change those fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Checks the fields in read order (Primary, Flags, Secondary, Tertiary) and stops at the
        /// first that differs; objects whose runtime type is not exactly this one go to
        /// base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(UnsignedCounterRecord))
            {
                UnsignedCounterRecord tmp = (UnsignedCounterRecord)obj;

                if (!this.Primary.Equals(tmp.Primary))
                    return false;
                if (!this.Flags.Equals(tmp.Flags))
                    return false;
                if (!this.Secondary.Equals(tmp.Secondary))
                    return false;
                if (!this.Tertiary.Equals(tmp.Tertiary))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(UnsignedCounterRecord a, UnsignedCounterRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(UnsignedCounterRecord a, UnsignedCounterRecord b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Reads the binary stream. IInterface.
        /// </summary>
        /// <param name="reader">Reader.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The single TU8 is read between the first and second TU32, so any bytes fed to
                // this parser must place it there.
                Globals.UnPack(reader, out this.primary);
                Globals.UnPack(reader, out this.flags);
                Globals.UnPack(reader, out this.secondary);
                Globals.UnPack(reader, out this.tertiary);
                // Parsed reaches success only when all four reads complete; an exception in any of
                // them leads to the failure branch.
                Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.ParsedFail;
                throw;
            }
        }

        #endregion
    }


}
