/*
 * Keeps device variable 6930 as a single list of string pairs and serializes it for the device. It
 * is not marked Obsolete. The list is empty until the constructor, Items or ParseBinaryStream
 * fills it. ParseBinaryStream also records success or failure in Parsed. Writing passes the list
 * unchanged to its own ToBinaryStream. Equals compares the lists, and the operators treat two
 * nulls as equal and one null as unequal.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
    /// <summary>
    /// REPEATER_WORK_ORIENTATION
    /// </summary>
    [VariableAttribute]
    internal class ItemListVariable6930 : VariableType
    {
        /// <summary>
        /// Single piece of state: both stream directions and the equality check work on this list
        /// only.
        /// </summary>
        private TArray<StringPairValue> m_AxisVectorWrtDevice;
        /// <summary>
        /// Defines the Id for this device variable.
        /// </summary>
        public const ushort IdValue = 6930;
        public ItemListVariable6930()
        {
            // An empty list from the start means a default instance can be written or compared
            // without a null field.
            this.m_AxisVectorWrtDevice = new TArray<StringPairValue>();
        }
        public ItemListVariable6930(TArray<StringPairValue> axisVector)
        {
            // Takes the list as passed, with no validation.
            this.m_AxisVectorWrtDevice = axisVector;
        }
        /// <summary>
        /// The stored type is TArray while the property type is an array, so values pass through a
        /// conversion in both directions.
        /// </summary>
        public StringPairValue[] Items
        {
            get
            {
                return this.m_AxisVectorWrtDevice;
            }
            set
            {
                this.m_AxisVectorWrtDevice = value;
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
        /// Returning 0 for every instance keeps hashing consistent with Equals regardless of list
        /// contents.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            ItemListVariable6930 compareObj = null;
            if (obj == null)
                return false;
            // A different runtime type, even a subclass, skips the list comparison and uses the
            // base result.
            if (!(obj.GetType() == typeof(ItemListVariable6930)))
                return base.Equals(obj);
            compareObj = (ItemListVariable6930)obj;
            if (!this.m_AxisVectorWrtDevice.Equals(compareObj.m_AxisVectorWrtDevice))
                return false;
            return true;
        }
        public static bool operator ==(ItemListVariable6930 a, ItemListVariable6930 b)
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
        public static bool operator !=(ItemListVariable6930 a, ItemListVariable6930 b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The stream receives the list alone, in whatever form TArray writes it.
                m_AxisVectorWrtDevice.ToBinaryStream(writer);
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
                // Passing the field as out lets a completed read replace the list in full.
                Globals.UnPack(reader, out m_AxisVectorWrtDevice);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Set Failed before rethrowing so the status holds even if the exception is caught
                // higher up.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
