/*
 * Wraps the list of MountedDeviceV2 entries as diagnostic variable 65291 (0xff0b), so the whole
 * list travels as one field through ToBinaryStream and ParseBinaryStream. Equality compares that
 * list, and the == and != operators build on Equals with their own null handling.
 */
using System;
using Brimeto.Types; 
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable] 
    internal class MountedDevicesV2 : VariableType
    {
        TArray<MountedDeviceV2> devices;
        public const UInt16 VariableId = 65291;

        public MountedDevicesV2()
        {
            // An empty array lets a default instance be serialized or compared without a null
            // field.
            devices = new TArray<MountedDeviceV2>();
        }

        public MountedDevicesV2(TArray<MountedDeviceV2> devices)
        {
            // Keeps the given reference; a null argument would surface later as an exception in
            // ToBinaryStream or Equals.
            this.devices = devices;
        }

       public MountedDeviceV2[] Devices
       {
           // Converts the stored TArray to a plain array through an explicit conversion, and the
           // setter converts back the same way.
           get { return (MountedDeviceV2[])devices; }
           set { this.devices = (TArray<MountedDeviceV2>)value; }
       }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                devices.ToBinaryStream(writer);
            }
            catch
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The count argument is not used; Parsed becomes Complete only if the whole array
                // unpacks without throwing.
                reader.UnPack(out devices); 
                Parsed = ParsedStatus.Complete;
            }
            catch
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        public override UInt16 Variable_Id
        {
            get
            {
                return MountedDevicesV2.VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                return (UInt16)VariableCategories.Diag;
            }
        }

        public override Byte Func_InterfaceId
        {
            get
            {
                return (byte)FunctionalInterfaceId.FID_NONE;
            }
        }

        public override Int32 GetHashCode()
        {
            // Every instance hashes to 0, which stays consistent with the content-based Equals
            // below.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // get the real type of the object
            var real_object_type = obj.GetType();

            // objects of another type are left to the base comparison
            if (real_object_type != typeof(MountedDevicesV2)) return base.Equals(obj);

            MountedDevicesV2 x = (MountedDevicesV2)obj;

            if (!devices.Equals(x.devices)) return false;

            return true;
        }

        public static bool operator ==(MountedDevicesV2 a, MountedDevicesV2 b)
        {
            // Two nulls compare equal, a single null compares unequal, and only two non-null
            // operands reach Equals.
            if (Object.ReferenceEquals(a, null) || Object.ReferenceEquals(b, null)) return Object.ReferenceEquals(a, b);

            return a.Equals(b);
        }

        public static bool operator !=(MountedDevicesV2 a, MountedDevicesV2 b)
        {
            return !(a == b);
        }
    }
}
