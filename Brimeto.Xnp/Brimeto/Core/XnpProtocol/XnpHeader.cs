/*
 * Holds the outer XNP package header: core version, package type, destination and source
 * addresses, package size, counter and checksum. These are serialized in that fixed order.
 * ToBinaryStream and ParseBinaryStream share the order, so a written header parses back field for
 * field. The checksum is only a stored value, and nothing here computes or checks it against the
 * data. Equality compares all seven fields by value.
 */
using System;

using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Core.XnpProtocol
{
    [Data]
    class XnpHeader : DeviceValueType
    {
        /// <summary>
        /// Read by base-class code through the Type_Id override.
        /// </summary>
        public const ushort TypeId = 5299;
        public override ushort Type_Id => TypeId;

        TU8 coreVersion;         // Version of the XNP protocol core
        public TU8 CoreVersion { get => coreVersion; set => coreVersion = value; }
        PackageType type;          // Type of package, subsequent data depends on package
        public PackageType Type { get => type; set => type = value; }
        TU16 toAddress;       // Destination address, address == 0 if not used
        public TU16 ToAddress { get => toAddress; set => toAddress = value; }
        TU16 fromAddress;     // Source address, address == 0 if not used
        public TU16 FromAddress { get => fromAddress; set => fromAddress = value; }
        TU16 packageSize;         // Length of the package
        public TU16 PackageSize { get => packageSize; set => packageSize = value; }
        TU16 counter;             // Counter on Request, Response data
        public TU16 Counter { get => counter; set => counter = value; }
        TU32 checksum;           // 32bit CRC on entire USM Message
        public TU32 Checksum { get => checksum; set => checksum = value; }


        /// <summary>
        /// Defaults the package type to Xnp, whereas FiHeader and RouterMessage default their enum
        /// fields to None. Every numeric field gets a fresh value.
        /// </summary>
        public XnpHeader() {
            coreVersion = new TU8();
            type = PackageType.Xnp;
            toAddress = new TU16();
            fromAddress = new TU16();
            packageSize = new TU16();
            counter = new TU16();
            checksum = new TU32();
        }

        /// <summary>
        /// Package size and checksum are stored exactly as passed, not derived from any package
        /// contents.
        /// </summary>
        public XnpHeader(TU8 coreVersion, PackageType type, TU16 toAddress, TU16 fromAddress, TU16 packageSize, TU16 counter, TU32 checksum) {
            this.coreVersion = coreVersion;
            this.type = type;
            this.toAddress = toAddress;
            this.fromAddress = fromAddress;
            this.packageSize = packageSize;
            this.counter = counter;
            this.checksum = checksum;
        }

        #region Equals/Comparison
        /// <summary>
        /// Every header returns the same hash, which can never disagree with the field comparison
        /// in Equals.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        public override bool Equals(Object obj) {
            if (obj == null)
                return false;

            // Only an exact XnpHeader is compared field by field. Subclasses and other types fall
            // back to the base comparison.
            if (obj.GetType() != typeof(XnpHeader))
                return base.Equals(obj);

            XnpHeader other = (XnpHeader)obj;

            // The first differing field returns false, so two headers are equal only if all seven
            // fields match.
            if (!coreVersion.Equals(other.coreVersion))
                return false;
            if (!type.Equals(other.type))
                return false;
            if (!toAddress.Equals(other.toAddress))
                return false;
            if (!fromAddress.Equals(other.fromAddress))
                return false;
            if (!packageSize.Equals(other.packageSize))
                return false;
            if (!counter.Equals(other.counter))
                return false;
            if (!checksum.Equals(other.checksum))
                return false;

            return true;
        }

        /// <summary>
        /// The object casts test for null without re-entering this operator. A non-null a against a
        /// null b returns false through Equals.
        /// </summary>
        public static bool operator ==(XnpHeader a, XnpHeader b) {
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

        public static bool operator !=(XnpHeader a, XnpHeader b) {
            return !(a == b);
        }
        #endregion

        /// <summary>
        /// This sequence defines the header layout on the wire. ParseBinaryStream reads the same
        /// fields in the same order, so a change to one must be mirrored in the other. Any
        /// exception passes through unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                coreVersion.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<PackageType>(type, writer);
                toAddress.ToBinaryStream(writer);
                fromAddress.ToBinaryStream(writer);
                packageSize.ToBinaryStream(writer);
                counter.ToBinaryStream(writer);
                checksum.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Mirrors the write order. Parsed becomes Complete only once the checksum, the last field,
        /// has been read. On any exception it becomes Failed and the exception is rethrown. Fields
        /// already read before the failure keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                Globals.UnPack(reader, out coreVersion);
                type = (PackageType)CalrivoSerializeRoot.ReadEnum<PackageType>(reader);
                Globals.UnPack(reader, out toAddress);
                Globals.UnPack(reader, out fromAddress);
                Globals.UnPack(reader, out packageSize);
                Globals.UnPack(reader, out counter);
                Globals.UnPack(reader, out checksum);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
