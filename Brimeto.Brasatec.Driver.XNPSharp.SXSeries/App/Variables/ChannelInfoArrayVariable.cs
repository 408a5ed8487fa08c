/*
 * Carries an array of StringPairValue as a device variable with code 6916, category 32 and
 * interface id 27. The constructors or Elements fill the array. ToBinaryStream writes only that
 * array, and ParseBinaryStream reads it back with Globals.UnPack, marking Parsed as Parsed or
 * Error. Equality holds only between instances of exactly this type whose arrays are equal.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [global::System.ObsoleteAttribute]
    [global::Brimeto.Types.VariableAttribute]
    internal class ChannelInfoArrayVariable : global::Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// The only state. It starts empty under the parameterless constructor, so serializing a
        /// new instance writes an empty array.
        /// </summary>
        private global::Brimeto.Types.TArray<StringPairValue> elements;
        public const ushort VariableCode = 6916;

        public ChannelInfoArrayVariable()
        {
            elements = new TArray<StringPairValue>();
        }

        public ChannelInfoArrayVariable(TArray<StringPairValue> elements)
        {
            this.elements = elements;
        }

        public StringPairValue[] Elements
        {
            // Converts through TArray's explicit conversion to a plain array, and the setter
            // converts back the same way.
            get { return (StringPairValue[])elements; }
            set { elements = (TArray<StringPairValue>)value; }
        }

        public override ushort Variable_Id
        {
            get { return VariableCode; }
        }

        public override ushort Category
        {
            get { return 32; }
        }

        public override byte Func_InterfaceId
        {
            get { return 27; }
        }

        /// <summary>
        /// The constant 0 stays consistent with Equals for any contents, at the cost of one shared
        /// hash bucket.
        /// </summary>
        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // An exact type check, so a subclass instance falls back to base.Equals.
            if (obj.GetType() != typeof(ChannelInfoArrayVariable))
                return base.Equals(obj);
            ChannelInfoArrayVariable other = (ChannelInfoArrayVariable)obj;
            return elements.Equals(other.elements);
        }

        public static bool operator ==(ChannelInfoArrayVariable a, ChannelInfoArrayVariable b)
        {
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(ChannelInfoArrayVariable a, ChannelInfoArrayVariable b) { return !(a == b); }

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
                // Parsed changes to Parsed only if UnPack succeeds. A failure sets Error and
                // rethrows, so callers see both the exception and the status.
                Globals.UnPack<TArray<StringPairValue>>(reader, out elements);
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
