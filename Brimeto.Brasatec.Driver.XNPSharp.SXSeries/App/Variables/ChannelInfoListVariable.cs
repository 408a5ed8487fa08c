/*
 * Holds a TArray of StringPairValue as the device variable 6917, with category 32 and interface id
 * 27. State lives in one field that constructors and Elements assign. ToBinaryStream emits it, and
 * ParseBinaryStream reloads it via Globals.UnPack while updating Parsed. Equals, == and != compare
 * that array between instances of exactly this type.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [global::System.ObsoleteAttribute]
    [global::Brimeto.Types.VariableAttribute]
    internal class ChannelInfoListVariable : global::Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Begins as an empty TArray when built without arguments, so ToBinaryStream has something
        /// to write.
        /// </summary>
        private global::Brimeto.Types.TArray<StringPairValue> elements;
        public const ushort VariableCode = 6917;

        public ChannelInfoListVariable()
        {
            elements = new TArray<StringPairValue>();
        }

        public ChannelInfoListVariable(TArray<StringPairValue> elements)
        {
            this.elements = elements;
        }

        public StringPairValue[] Elements
        {
            get { return (StringPairValue[])elements; }
            // Uses TArray's explicit conversion from the array, and the getter converts in the
            // other direction.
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
        /// Always 0, which is valid alongside any Equals result but sends every instance to the
        /// same hash bucket.
        /// </summary>
        public override int GetHashCode() { return 0; }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(ChannelInfoListVariable))
                return base.Equals(obj);
            ChannelInfoListVariable other = (ChannelInfoListVariable)obj;
            return elements.Equals(other.elements);
        }

        public static bool operator ==(ChannelInfoListVariable a, ChannelInfoListVariable b)
        {
            // Both null gives true. Left null alone gives false. Otherwise Equals decides,
            // returning false when the right side is null.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(ChannelInfoListVariable a, ChannelInfoListVariable b) { return !(a == b); }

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
                // Reads the same layout ToBinaryStream writes. Success sets Parsed, and any
                // exception sets Error before being rethrown.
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
