/*
 * Wraps an array of CameraSettings as a protocol variable, and overrides of VariableType fix its
 * id, category and interface number. Values arrive through a constructor, the Items setter or
 * ParseBinaryStream, and leave through ToBinaryStream. All of these share the one items field.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Variable]
    internal class ArrayVariable6913 : VariableType
    {
        private TArray<CameraSettings> items;
        public const ushort VariableIdValue = 6913;

        public ArrayVariable6913()
        {
            this.items = new TArray<CameraSettings>();
        }

        /// <summary>
        /// The given array is stored as is; a null argument is kept, and Equals or ToBinaryStream
        /// then throw when they dereference it.
        /// </summary>
        public ArrayVariable6913(TArray<CameraSettings> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Converts between TArray&lt;CameraSettings&gt; and CameraSettings[] in both directions,
        /// so callers see a plain array while the field keeps the TArray type.
        /// </summary>
        public CameraSettings[] Items
        {
            get
            {
                return this.items;
            }
            set
            {
                this.items = value;
            }
        }

        public override ushort Variable_Id
        {
            get
            {
                return 6913;
            }
        }

        public override ushort Category
        {
            get
            {
                return 2;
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
        /// Every instance returns the same hash, which stays consistent with Equals even when Items
        /// is reassigned.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            ArrayVariable6913 other;

            if (obj == (object)null)
            {
                return false;
            }

            // Only an exact runtime type match compares the arrays; subclasses and other types go
            // to base.Equals.
            if (obj.GetType() == typeof(ArrayVariable6913))
            {
                other = (ArrayVariable6913)obj;
                return this.items.Equals(other.items);
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ArrayVariable6913 left, ArrayVariable6913 right)
        {
            if ((object)left == null)
            {
                return (object)right == null;
            }

            return left.Equals((object)right);
        }

        public static bool operator !=(ArrayVariable6913 left, ArrayVariable6913 right)
        {
            return !(left == right);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.items.ToBinaryStream(writer);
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
                // count is not consulted; UnPack reads the whole array and assigns it into the
                // field.
                Globals.UnPack<TArray<CameraSettings>>(reader, out this.items);
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
