/*
 * Represents device variable 6918, a TArray of StringPairValue with category 32 and interface id
 * 27. One field holds the array. Constructors and Elements set it, ToBinaryStream serializes it,
 * and ParseBinaryStream deserializes it through Globals.UnPack and notes success or failure in
 * Parsed. Equality compares arrays, and only between instances of exactly this type.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [global::System.ObsoleteAttribute]
    [global::Brimeto.Types.VariableAttribute]
    internal class ChannelInfoTableVariable : global::Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Empty after the parameterless constructor, which lets a new instance be written without
        /// first setting Elements.
        /// </summary>
        private global::Brimeto.Types.TArray<StringPairValue> elements;
        public const ushort VariableCode = 6918;

        public ChannelInfoTableVariable()
        {
            elements = new TArray<StringPairValue>();
        }

        public ChannelInfoTableVariable(TArray<StringPairValue> elements)
        {
            this.elements = elements;
        }

        public StringPairValue[] Elements
        {
            // Returns the array form through TArray's explicit conversion, and assignment converts
            // back the same way.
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
        /// Returning 0 for every instance keeps hashing consistent with Equals whatever the
        /// contents.
        /// </summary>
        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact type match compares elements. Any other type, subclasses included, is
            // handed to base.Equals.
            if (obj.GetType() != typeof(ChannelInfoTableVariable))
                return base.Equals(obj);
            ChannelInfoTableVariable other = (ChannelInfoTableVariable)obj;
            return elements.Equals(other.elements);
        }

        public static bool operator ==(ChannelInfoTableVariable a, ChannelInfoTableVariable b)
        {
            // Null on both sides is equal. Null only on the left is unequal. A non-null left
            // delegates to Equals, which rejects a null right.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(ChannelInfoTableVariable a, ChannelInfoTableVariable b) { return !(a == b); }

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
                // ParseBinaryStream must mirror ToBinaryStream's single-array layout. Parsed ends
                // as Parsed on success, or as Error when UnPack throws, and the exception then
                // propagates.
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
