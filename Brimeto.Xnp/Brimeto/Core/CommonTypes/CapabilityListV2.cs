/*
 * Holds a device serial, a device type byte and an array of CapabilityV2 entries as one device
 * value tagged with type id 66, and moves it to and from a binary stream. ToBinaryStream writes
 * the fields in the order serial, type, capabilities, and ParseBinaryStream reads them back in
 * that same order, so the two methods must change together. Equals compares the three fields one
 * by one, and the == and != operators go through it after handling null.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
namespace Brimeto.Core.CommonTypes
{
    [Data]
    class CapabilityListV2 : DeviceValueType
    {
        TU32 deviceSerial;
        TU8 deviceType;
        TArray<CapabilityV2> capabilities;
        public const UInt16 TypeId = 66;
        /// <summary>
        /// Starts every field as a fresh empty wrapper, because Equals and ToBinaryStream call
        /// members on each field.
        /// </summary>
        public CapabilityListV2() 
        {
			deviceSerial = new TU32();
            deviceType = new TU8();
            capabilities = new TArray<CapabilityV2>();
        }
        public CapabilityListV2(TU32 deviceSerial, TU8 deviceType, TArray<CapabilityV2> capabilities)
        {
            this.deviceSerial = deviceSerial;
            this.deviceType = deviceType;
            this.capabilities = capabilities;
        }
        public TU32 DeviceSerial
        {
            get{return deviceSerial;}
            set {deviceSerial = value;}
        }
        public TU8 DeviceType
        {
            get{return deviceType;}
            set {deviceType = value;}
        }
        /// <summary>
        /// Exposes the stored TArray as CapabilityV2[], which relies on conversions between the two
        /// types in both directions.
        /// </summary>
        public CapabilityV2 [] Capabilities
        {
            get{return capabilities;}
            set {capabilities = value;}
        }
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an object of exactly this type is compared field by field; a subclass or any
            // other type falls back to the base comparison.
            if (obj.GetType() != typeof(CapabilityListV2))
                return base.Equals(obj);

            CapabilityListV2 c = (CapabilityListV2)obj;
            if (!deviceSerial.Equals(c.deviceSerial))
                return false;
            if (!deviceType.Equals(c.deviceType))
                return false;
            if (!capabilities.Equals(c.capabilities))
                return false;
            return true;
        }
        public static bool operator ==(CapabilityListV2 a, CapabilityListV2 b)
        {
            // If either side is null, Object.Equals returns true only when both are null, so null
            // == null holds and null == x does not.
            if ((object)a == null || (object)b == null)
                return Object.Equals(a, b);

            return a.Equals(b);
        }
        public static bool operator !=(CapabilityListV2 a, CapabilityListV2 b)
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
			{
				throw;
			}
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out deviceSerial);

                Globals.UnPack(reader, out deviceType);

                Globals.UnPack(reader, out capabilities);

                // Set only after all three fields have been unpacked without an exception.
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
