/*
 * Holds a service period and a list of TSyncTime records of performed services as diagnostic
 * variable 0xff0d. The two fields are serialized and compared with the same write, parse and
 * equality scheme as the other variables in this folder. ToBinaryStream writes servicePeriod
 * before performedServices and ParseBinaryStream reads them in that same order, so the two methods
 * must change together or a written record will not parse back into the same fields.
 */
using System;
using Brimeto.Types; 
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable] 
    internal class MaintenanceServiceData : VariableType
    {
        TU32 servicePeriod;
        TArray<TSyncTime> performedServices;

        public const UInt16 VariableId = 0xff0d;

        public MaintenanceServiceData()
        {
            // Both fields start as fresh objects so a default instance can be serialized without
            // meeting a null.
            servicePeriod = new TU32();
            performedServices = new TArray<TSyncTime>();
        }

        public MaintenanceServiceData(TU32 servicePeriod, TArray<TSyncTime> performedServices)
        {
            this.servicePeriod = servicePeriod;
            this.performedServices = performedServices;
        } 

       public TU32 ServicePeriod
        {
           get { return servicePeriod; }
           set { this.servicePeriod = value; }
        }

       /// <summary>
       /// Exposes the stored TArray as a plain TSyncTime[] through an explicit conversion, and the
       /// setter converts an array back into a TArray.
       /// </summary>
       public TSyncTime[] PerformedServices
       {
           get { return (TSyncTime[])performedServices; }
           set { this.performedServices = (TArray<TSyncTime>)value; }
       }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                servicePeriod.ToBinaryStream(writer);
                performedServices.ToBinaryStream(writer);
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
                // Read order must match the write order in ToBinaryStream; if the second read
                // throws, the servicePeriod read first stays in its field while Parsed ends as
                // Failed.
                reader.UnPack(out servicePeriod); 
                reader.UnPack(out performedServices);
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
                return MaintenanceServiceData.VariableId;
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
            // Constant hash keeps equal instances hashing alike, since Equals looks at two fields
            // that are not folded into a hash here.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // get the real type of the object
            var real_object_type = obj.GetType();

            // objects of another type are left to the base comparison
            if (real_object_type != typeof(MaintenanceServiceData)) return base.Equals(obj);

            MaintenanceServiceData x = (MaintenanceServiceData)obj;

            // Fields are checked in order and the first mismatch returns false, so true needs both
            // servicePeriod and performedServices to be equal.
            if (!servicePeriod.Equals(x.servicePeriod)) return false;
            if (!performedServices.Equals(x.performedServices)) return false;

            return true;
        }

        public static bool operator ==(MaintenanceServiceData a, MaintenanceServiceData b)
        {
            // Two nulls compare equal and a single null compares unequal; only two non-null
            // operands reach Equals.
            if (Object.ReferenceEquals(a, null) || Object.ReferenceEquals(b, null)) return Object.ReferenceEquals(a, b);

            return a.Equals(b);
        }

        public static bool operator !=(MaintenanceServiceData a, MaintenanceServiceData b)
        {
            return !(a == b);
        }
    }
}
