/*
 * Holds a router package id, a device address and a sub-address, and serializes them in that
 * order. ParseBinaryStream reads them back in the same sequence. It sets Parsed to Complete or, on
 * any exception, to Failed before rethrowing. Equality compares all three fields by value.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpProtocol
{
    [Data]
    /// <summary>
    /// A message that is sent to the router in a supervisor message
    /// </summary>
    class RouterMessage : DeviceValueType
    {
        public const ushort TypeId = 62684;
        public override ushort Type_Id => TypeId;

        RouterPackageId routerPackageId;
        public RouterPackageId RouterPackageId { get => routerPackageId; set => routerPackageId = value; }

        TU16 address; // Address of the device to access
        public TU16 Address { get => address; set => address = value; }

        TU8 subAddress; // Sub address of the device, device specific
        public TU8 SubAddress { get => subAddress; set => subAddress = value; }

        /// <summary>
        /// Starts with RouterPackageId.None and fresh numeric values, so an unfilled message can
        /// still be written or compared.
        /// </summary>
        public RouterMessage() {
            routerPackageId = RouterPackageId.None;
            address = new TU16();
            subAddress = new TU8();
            }
        public RouterMessage(RouterPackageId routerPackageId, TU16 address, TU8 subAddress) {
            this.routerPackageId = routerPackageId;
            this.address = address;
            this.subAddress = subAddress;
        }

        #region Equals/Comparison
        /// <summary>
        /// A constant hash stays consistent with the field-based Equals whatever the setters
        /// change, at the cost of every instance hashing alike.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(Object obj) {
            if (obj == null)
                return false;

            // A subclass or any other type is compared by the base class, not field by field.
            if (obj.GetType() != typeof(RouterMessage))
                return base.Equals(obj);

            RouterMessage other = (RouterMessage)obj;

            if (!routerPackageId.Equals(other.routerPackageId))
                return false;
            if (!address.Equals(other.address))
                return false;
            if (!subAddress.Equals(other.subAddress))
                return false;

            return true;
        }

        /// <summary>
        /// Casting to object avoids recursing into this operator. A null b with a non-null a
        /// reaches Equals, which returns false.
        /// </summary>
        public static bool operator ==(RouterMessage a, RouterMessage b) {
            // If both are null, return true.
            if (((object)a == null) && ((object)b == null)) {
                return true;
            }

            // If only the first is null, return false.
            if ((object)a == null) {
                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(RouterMessage a, RouterMessage b) {
            return !(a == b);
        }
        #endregion

        /// <summary>
        /// Package id, address, sub-address is the wire order. ParseBinaryStream must read the same
        /// sequence or later fields are misread.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                CalrivoSerializeRoot.WriteEnum<RouterPackageId>(routerPackageId, writer);
                address.ToBinaryStream(writer);
                subAddress.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Parsed is set to Complete only after the sub-address is read. Any exception marks Failed
        /// and is rethrown, leaving earlier fields already overwritten.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                routerPackageId = (RouterPackageId)CalrivoSerializeRoot.ReadEnum<RouterPackageId>(reader);
                Globals.UnPack(reader, out address);
                Globals.UnPack(reader, out subAddress);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
