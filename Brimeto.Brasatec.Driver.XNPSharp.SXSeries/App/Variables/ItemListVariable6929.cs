/*
 * Represents device variable 6929 as a list of string pairs and converts it to and from a binary
 * stream. Unlike 6926 and 6927, it is not marked Obsolete. A new instance starts with an empty
 * list. ToBinaryStream writes the list through its own method, and ParseBinaryStream rebuilds it
 * with Globals.UnPack while setting Parsed. Equals compares the lists, and the == and != operators
 * add reference and null handling in front of it.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
    /// <summary>
    /// REPEATER_SET_ORIGIN_ADJUSTMENTS
    /// </summary>
    [VariableAttribute]
    internal class ItemListVariable6929 : VariableType
    {
        /// <summary>
        /// Holds everything this variable carries: the writer, the parser and Equals all use this
        /// one list.
        /// </summary>
        private TArray<StringPairValue> m_OriginAdjustment;
        /// <summary>
        /// Defines the Id for this device variable.
        /// </summary>
        public const ushort IdValue = 6929;
        public ItemListVariable6929()
        {
            // Begin with an empty list so that writing or comparing works on an instance that was
            // never set or parsed.
            this.m_OriginAdjustment = new TArray<StringPairValue>();
        }
        public ItemListVariable6929(TArray<StringPairValue> originAdjustment)
        {
            this.m_OriginAdjustment = originAdjustment;
        }
        /// <summary>
        /// Exposes the TArray field as a StringPairValue array, which requires a conversion on
        /// every get and set.
        /// </summary>
        public StringPairValue[] Items
        {
            get
            {
                return this.m_OriginAdjustment;
            }
            set
            {
                this.m_OriginAdjustment = value;
            }
        }
        public override ushort Variable_Id
        {
            get
            {
                return IdValue;
            }
        }
        public override ushort Category
        {
            get
            {
                return 1;
            }
        }
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        /// <summary>
        /// All instances return 0, which can never contradict Equals, because equal objects then
        /// always share a hash.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            ItemListVariable6929 compareObj = null;
            if (obj == null)
                return false;
            // Objects of any other exact type, including derived ones, are compared by the base
            // implementation.
            if (!(obj.GetType() == typeof(ItemListVariable6929)))
                return base.Equals(obj);
            compareObj = (ItemListVariable6929)obj;
            if (!this.m_OriginAdjustment.Equals(compareObj.m_OriginAdjustment))
                return false;
            return true;
        }
        /// <summary>
        /// Reference equality first covers two nulls or the same object. The object casts then test
        /// for one null without calling this operator again.
        /// </summary>
        public static bool operator ==(ItemListVariable6929 a, ItemListVariable6929 b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null || (object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }
        public static bool operator !=(ItemListVariable6929 a, ItemListVariable6929 b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Only the list goes out; this method adds no header or count of its own.
                m_OriginAdjustment.ToBinaryStream(writer);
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
                // The out argument writes straight into the field, so a successful call swaps in
                // the newly read list.
                Globals.UnPack(reader, out m_OriginAdjustment);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Parsed becomes Failed before the exception continues upward, so callers can
                // check the status even after catching it.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
