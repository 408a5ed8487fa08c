/*
 * Carries a single TBool flag as variable 0xff0a, serialized as that one field and compared by its
 * value. Unlike the other variables here, Category returns the literal 4 instead of a
 * VariableCategories member. ParseBinaryStream sets Parsed to Complete after a successful read and
 * to Failed before passing any error on.
 */
using System;
using Brimeto.Types; 
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable]
    internal class MaintenanceServiceNeeded : VariableType
    {
        TBool serviceNeeded;

        public const UInt16 VariableId = 0xff0a;

        public MaintenanceServiceNeeded()
        {
            // A fresh TBool means a default instance can be written or compared without a null
            // field.
            serviceNeeded = new TBool();           
        }

        public MaintenanceServiceNeeded(TBool serviceNeeded)
        {
            // Stores the caller's object itself, so later changes to it are seen through this
            // variable.
            this.serviceNeeded = serviceNeeded;           
        } 

        public TBool ServiceNeeded
        {
            get { return serviceNeeded; }
            set { this.serviceNeeded = value; }
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                serviceNeeded.ToBinaryStream(writer);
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
                // The count argument is not used; exactly one TBool is read from the current
                // position.
                reader.UnPack(out serviceNeeded); 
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
                return MaintenanceServiceNeeded.VariableId;
            }
        }

        public override UInt16 Category
        {
            get
            {
                return 4;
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
            // Constant hash keeps equal instances hashing alike regardless of the flag's value.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // get the real type of the object
            var real_object_type = obj.GetType();

            // objects of another type are left to the base comparison
            if (real_object_type != typeof(MaintenanceServiceNeeded)) return base.Equals(obj);

            // This cast cannot fail, because the exact runtime type was checked just above.
            MaintenanceServiceNeeded x = (MaintenanceServiceNeeded)obj;

            if (!serviceNeeded.Equals(x.serviceNeeded)) return false;

            return true;
        }

        public static bool operator ==(MaintenanceServiceNeeded a, MaintenanceServiceNeeded b)
        {
            // Two nulls compare equal, one null compares unequal, and two non-null operands are
            // passed to Equals.
            if (Object.ReferenceEquals(a, null) || Object.ReferenceEquals(b, null)) return Object.ReferenceEquals(a, b);

            return a.Equals(b);
        }

        public static bool operator !=(MaintenanceServiceNeeded a, MaintenanceServiceNeeded b)
        {
            return !(a == b);
        }
    }
}
