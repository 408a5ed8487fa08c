/*
 * Holds device variable 6926 as a list of string pairs and moves that list to and from a binary
 * stream. A new instance starts with an empty list, which callers replace through the constructor
 * or Items. ToBinaryStream hands the list to its own writer. ParseBinaryStream reads a list back
 * through Globals.UnPack and records in Parsed whether the read finished. Equality compares the
 * lists, and the == and != operators route through Equals.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
namespace App.Variables
{
    /// <summary>
    /// REPEATER_CAMERA_ORIGIN_TO_PRIMARY_REF_II
    /// </summary>
    [VariableAttribute]
    [Obsolete]
    internal class ItemListVariable6926 : VariableType
    {
        /// <summary>
        /// The only state this variable has: every byte written comes from this list, and Equals
        /// compares nothing else.
        /// </summary>
        private TArray<StringPairValue> m_CameraOriginToPrimaryRefII;
        /// <summary>
        /// Defines the Id for this device variable.
        /// </summary>
        public const ushort IdValue = 6926;
        public ItemListVariable6926()
        {
            // An empty list, rather than none, lets ToBinaryStream and Equals run on a fresh
            // instance before any set or parse.
            this.m_CameraOriginToPrimaryRefII = new TArray<StringPairValue>();
        }
        public ItemListVariable6926(TArray<StringPairValue> cameraOrigin)
        {
            this.m_CameraOriginToPrimaryRefII = cameraOrigin;
        }
        /// <summary>
        /// The field is a TArray but the property exposes a plain array, so both accessors go
        /// through a conversion between the two types.
        /// </summary>
        public StringPairValue[] Items
        {
            get
            {
                return this.m_CameraOriginToPrimaryRefII;
            }
            set
            {
                this.m_CameraOriginToPrimaryRefII = value;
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
        /// Every instance hashes to 0. That stays consistent with Equals whatever the lists hold,
        /// and hashed collections then decide by Equals alone.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            ItemListVariable6926 compareObj = null;
            if (obj == null)
                return false;
            // Any other runtime type, a derived class included, falls back to the base comparison
            // instead of comparing lists.
            if (!(obj.GetType() == typeof(ItemListVariable6926)))
                return base.Equals(obj);
            compareObj = (ItemListVariable6926)obj;
            if (!this.m_CameraOriginToPrimaryRefII.Equals(compareObj.m_CameraOriginToPrimaryRefII))
                return false;
            return true;
        }
        /// <summary>
        /// Casting to object below keeps the null checks from calling this operator again, which
        /// would recurse without end.
        /// </summary>
        public static bool operator ==(ItemListVariable6926 a, ItemListVariable6926 b)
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
        public static bool operator !=(ItemListVariable6926 a, ItemListVariable6926 b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                m_CameraOriginToPrimaryRefII.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // The bare throw rethrows the same exception, so the caller keeps the original
                // stack trace.
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out m_CameraOriginToPrimaryRefII);
                // Set only after UnPack returns, so Ok means the whole list was read.
                this.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // The status is marked before rethrowing, so it stays Failed even if the caller
                // catches and ignores the exception.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
