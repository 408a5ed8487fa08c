/*
 * Exposes an array of CameraStatusValue entries as a protocol variable identified by 6922, with
 * category 2 and interface number 27. Reading fills the items field through Globals.UnPack and
 * records a parse status; writing hands the same field to its own ToBinaryStream. The class is
 * marked Obsolete.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Obsolete]
    [Variable]
    internal class ArrayVariable6922 : VariableType
    {
        private TArray<CameraStatusValue> items;
        public const ushort VariableIdValue = 6922;

        public ArrayVariable6922()
        {
            // The default instance holds an empty array rather than null, so it can be compared or
            // written at once.
            this.items = new TArray<CameraStatusValue>();
        }

        public ArrayVariable6922(TArray<CameraStatusValue> items)
        {
            this.items = items;
        }

        /// <summary>
        /// Get converts the TArray field to CameraStatusValue[], and set converts an assigned array
        /// back.
        /// </summary>
        public CameraStatusValue[] Items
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
                return 6922;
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

        public override int GetHashCode()
        {
            // Identical for all instances, so equal objects always hash alike regardless of
            // content.
            return 0;
        }

        public override bool Equals(object obj)
        {
            ArrayVariable6922 other;

            if (obj == (object)null)
            {
                return false;
            }

            // Uses GetType rather than is, so a derived instance never takes this branch.
            if (obj.GetType() == typeof(ArrayVariable6922))
            {
                other = (ArrayVariable6922)obj;
                return this.items.Equals(other.items);
            }
                
            return base.Equals(obj);
        }

        public static bool operator ==(ArrayVariable6922 left, ArrayVariable6922 right)
        {
            // Both sides are cast to object so the null checks use reference comparison instead of
            // this operator.
            if ((object)left == null)
            {
                return (object)right == null;
            }

            return left.Equals((object)right);
        }

        public static bool operator !=(ArrayVariable6922 left, ArrayVariable6922 right)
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
                Globals.UnPack<TArray<CameraStatusValue>>(reader, out this.items);
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks the failure on the base class, then rethrows so the caller still sees the
                // exception.
                base.Parsed = ParsedStatus.Exception;
                throw;
            }
        }
    }
}
