/*
 * Holds a device serial, a device type and an array of Capability entries as one DeviceValueType.
 * ToBinaryStream writes the three fields in that order and ParseBinaryStream reads them back in
 * the same order, so the two methods must change together. Equality compares the three fields when
 * both sides are exactly CapabilityList, and the == and != operators go through Equals.
 */
#region custom
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

#endregion


namespace Brimeto.Core.CommonTypes
{
    [Data]
    internal class CapabilityList : DeviceValueType
    {
        TU32 deviceSerial;
        TU8 deviceType;
        TArray<Capability> capabilities;

        public const ushort TypeId = 0x36;
        public CapabilityList()
        {
            deviceSerial = new TU32();
            deviceType = new TU8();
            capabilities = new TArray<Capability>();
        }

        public CapabilityList(TU32 deviceSerial, TU8 deviceType, TArray<Capability> capabilities)
        {
            this.deviceSerial = deviceSerial;
            this.deviceType = deviceType;
            this.capabilities = capabilities;
        }

        public TU32 DeviceSerial { get { return deviceSerial; } set { deviceSerial = value; } }
        public TU8 DeviceType { get { return deviceType; } set { deviceType = value; } }
        public Capability[] Capabilities { get { return (Capability[])capabilities; } set { capabilities = (TArray<Capability>)value; } }

        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Returns the same constant for every instance, so instances that Equals treats as equal
        /// always share a hash code, even after their fields are changed.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            // Null gives false, and an object whose runtime type is not exactly CapabilityList
            // goes to base.Equals, so subclasses are not compared field by field. Otherwise the
            // serial, type and array are compared in turn, and the first mismatch returns false.
            return obj == null ? false
                : obj.GetType() != typeof(CapabilityList) ? base.Equals(obj)
                : !this.deviceSerial.Equals(((CapabilityList)obj).deviceSerial) ? false
                : !this.deviceType.Equals(((CapabilityList)obj).deviceType) ? false
                : !this.capabilities.Equals(((CapabilityList)obj).capabilities) ? false
                : true;
        }

        public static bool operator ==(CapabilityList a, CapabilityList b)
        {
            // The cast to object compares references without calling this operator again, so two
            // nulls are equal and a null left side never equals a non-null right side.
            if (a as object == null)
                return b as object == null;
            return a.Equals(b);
        }
        public static bool operator !=(CapabilityList a, CapabilityList b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                deviceSerial.ToBinaryStream(writer);
                deviceType.ToBinaryStream(writer);
                capabilities.ToBinaryStream(writer);
            }
            catch (Exception)
            { throw; }

        }

        /// <summary>
        /// Parsed becomes Complete only after all three fields are read. On any exception it is set
        /// to Failed before the exception is rethrown, and fields read before the failure keep
        /// their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out deviceSerial);
                Globals.UnPack(reader, out deviceType);
                Globals.UnPack(reader, out capabilities);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
