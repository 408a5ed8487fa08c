/*
 * Records a mounted device as a DeviceValueType made of a TU16 capability id, a TU32 serial, a TU8
 * device type, a TU32 hub chain value and a TStringA service-info text. These are written to and
 * read from a binary stream in that declaration order, so ToBinaryStream and ParseBinaryStream
 * must stay in step. Equality compares all five fields for exact MountedDeviceV2 instances.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    [Data]
    internal class MountedDeviceV2 : DeviceValueType
    {
        TU16 deviceCapabilityId;
        TU32 deviceSerial;
        TU8 deviceType;
        TU32 hubChain;
        TStringA serviceInfo;

        public const ushort TypeId = 0x41;
        /// <summary>
        /// Each field starts as a fresh empty value, so no field is null before parsing or writing.
        /// </summary>
        public MountedDeviceV2()
        {
            deviceCapabilityId = new TU16();
            deviceSerial = new TU32();
            deviceType = new TU8();
            hubChain = new TU32();
            serviceInfo = new TStringA();
        }

        public MountedDeviceV2(TU16 deviceCapabilityId, TU32 deviceSerial, TU8 deviceType, TU32 hubChain, TStringA serviceInfo)
        {
            this.deviceCapabilityId = deviceCapabilityId;
            this.deviceSerial = deviceSerial;
            this.deviceType = deviceType;
            this.hubChain = hubChain;
            this.serviceInfo = serviceInfo;
        }

        public TU16 DeviceCapabilityId { get { return deviceCapabilityId; } set { deviceCapabilityId = value; } }
        public TU32 DeviceSerial { get { return deviceSerial; } set { deviceSerial = value; } }
        public TU8 DeviceType { get { return deviceType; } set { deviceType = value; } }
        public TU32 HubChain { get { return hubChain; } set { hubChain = value; } }
        public TStringA ServiceInfo { get { return serviceInfo; } set { serviceInfo = value; } }

        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Returns one constant for every instance, which keeps hash codes consistent with Equals
        /// even after fields change.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            // Null gives false, and an object whose runtime type is not exactly MountedDeviceV2
            // goes to base.Equals. Otherwise the capability id, serial, type, hub chain and
            // service info are compared in turn, and the first difference returns false.
            return obj == null ? false
                : obj.GetType() != typeof(MountedDeviceV2) ? base.Equals(obj)
                : !this.deviceCapabilityId.Equals(((MountedDeviceV2)obj).deviceCapabilityId) ? false
                : !this.deviceSerial.Equals(((MountedDeviceV2)obj).deviceSerial) ? false
                : !this.deviceType.Equals(((MountedDeviceV2)obj).deviceType) ? false
                : !this.hubChain.Equals(((MountedDeviceV2)obj).hubChain) ? false
                : !this.serviceInfo.Equals(((MountedDeviceV2)obj).serviceInfo) ? false
                : true;
        }

        public static bool operator ==(MountedDeviceV2 a, MountedDeviceV2 b)
        {
            // The cast to object avoids calling this operator again, so two nulls are equal and a
            // null left side never equals a non-null right side.
            if (a as object == null)
                return b as object == null;
            return a.Equals(b);
        }
        public static bool operator !=(MountedDeviceV2 a, MountedDeviceV2 b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                deviceCapabilityId.ToBinaryStream(writer);
                deviceSerial.ToBinaryStream(writer);
                deviceType.ToBinaryStream(writer);
                hubChain.ToBinaryStream(writer);
                serviceInfo.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Write failures reach the caller unchanged, and unlike parsing, no status is
                // recorded.
                throw;
            }
        }

        /// <summary>
        /// Parsed becomes Complete only after all five fields are read. On an exception it is set
        /// to Failed and the exception is rethrown, and fields read earlier keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out deviceCapabilityId);
                Globals.UnPack(reader, out deviceSerial);
                Globals.UnPack(reader, out deviceType);
                Globals.UnPack(reader, out hubChain);
                Globals.UnPack(reader, out serviceInfo);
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
