/*
 * Exposes a TArray of PairedValue as device variable 6920, with category 1 and interface id 27.
 * The array is the only field. Constructors and Elements set it, ToBinaryStream writes it, and
 * ParseBinaryStream reads it back via Globals.UnPack and reports success or failure through
 * Parsed. Equality requires exactly this type and equal arrays.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [global::System.ObsoleteAttribute]
    [global::Brimeto.Types.VariableAttribute]
    internal class SensorInfoArrayVariable : global::Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Starts empty under the parameterless constructor, so a new instance serializes as an
        /// empty array.
        /// </summary>
        private global::Brimeto.Types.TArray<PairedValue> elements;
        public const ushort VariableCode = 6920;

        public SensorInfoArrayVariable()
        {
            elements = new TArray<PairedValue>();
        }

        public SensorInfoArrayVariable(TArray<PairedValue> elements)
        {
            this.elements = elements;
        }

        public PairedValue[] Elements
        {
            // TArray's explicit conversion produces the array returned here, and the setter
            // applies the reverse conversion.
            get { return (PairedValue[])elements; }
            set { elements = (TArray<PairedValue>)value; }
        }

        public override ushort Variable_Id
        {
            get { return VariableCode; }
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        /// <summary>
        /// A constant 0 is consistent with any Equals outcome, though all instances share one hash
        /// bucket.
        /// </summary>
        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact type match compares elements. Subclasses and other types go to
            // base.Equals.
            if (obj.GetType() != typeof(SensorInfoArrayVariable))
                return base.Equals(obj);
            SensorInfoArrayVariable other = (SensorInfoArrayVariable)obj;
            return elements.Equals(other.elements);
        }

        public static bool operator ==(SensorInfoArrayVariable a, SensorInfoArrayVariable b)
        {
            // True for two nulls and false when only the left is null. A non-null left calls
            // Equals, which is false for a null right.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(SensorInfoArrayVariable a, SensorInfoArrayVariable b) { return !(a == b); }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                elements.ToBinaryStream(writer);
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
                // Reads the layout ToBinaryStream writes. Parsed is set only on success, and a
                // failure sets Error, then rethrows.
                Globals.UnPack<TArray<PairedValue>>(reader, out elements);
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
