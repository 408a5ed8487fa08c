/*
 * Wraps device variable 6927, a list of string pairs kept in one field, for binary transfer, in
 * the same pattern as the other list variables. A fresh instance holds an empty list. Writing
 * emits only that list. Parsing replaces it with what Globals.UnPack reads and sets Parsed to Ok
 * or Failed. Two instances are equal when their lists compare equal, and the operators handle null
 * before deferring to Equals. The class carries the Obsolete attribute.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
    /// <summary>
    /// REPEATER_IGNORE_TARGET
    /// </summary>
    [VariableAttribute]
    [Obsolete]
    internal class ItemListVariable6927 : VariableType
    {
        /// <summary>
        /// Sole field: serialization, parsing and equality all act on this list alone.
        /// </summary>
        private TArray<StringPairValue> m_BadTargetMask;
        /// <summary>
        /// Defines the Id for this device variable.
        /// </summary>
        public const ushort IdValue = 6927;
        public ItemListVariable6927()
        {
            this.m_BadTargetMask = new TArray<StringPairValue>();
        }
        public ItemListVariable6927(TArray<StringPairValue> badTargetMask)
        {
            // Stored as given, with no check on its contents or length.
            this.m_BadTargetMask = badTargetMask;
        }
        /// <summary>
        /// Callers see and assign a plain array while the class keeps a TArray, so each access
        /// crosses a type conversion.
        /// </summary>
        public StringPairValue[] Items
        {
            get
            {
                return this.m_BadTargetMask;
            }
            set
            {
                this.m_BadTargetMask = value;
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
        /// A constant hash of 0 keeps equal instances hashing alike no matter what the list holds.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            ItemListVariable6927 compareObj = null;
            if (obj == null)
                return false;
            // When the runtime types differ, the comparison goes to the base class, so a subclass
            // instance never matches by list contents here.
            if (!(obj.GetType() == typeof(ItemListVariable6927)))
                return base.Equals(obj);
            compareObj = (ItemListVariable6927)obj;
            if (!this.m_BadTargetMask.Equals(compareObj.m_BadTargetMask))
                return false;
            return true;
        }
        public static bool operator ==(ItemListVariable6927 a, ItemListVariable6927 b)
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
        public static bool operator !=(ItemListVariable6927 a, ItemListVariable6927 b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Nothing but the list is written, so the stream layout is exactly what TArray
                // produces for it.
                m_BadTargetMask.ToBinaryStream(writer);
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
                // Because the field is passed as out, a successful read replaces the list outright
                // rather than adding to it.
                Globals.UnPack(reader, out m_BadTargetMask);
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // Recording Failed before rethrowing leaves an accurate status even when a caller
                // swallows the error.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
