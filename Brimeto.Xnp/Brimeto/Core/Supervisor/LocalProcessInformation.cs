/*
 * Wraps a list of LocalProcessInfo entries as diagnostic variable 65292 so it can be written to a
 * binary stream, read back and compared by content. ToBinaryStream and ParseBinaryStream both
 * handle only the one array field, ParseBinaryStream records the outcome in Parsed, and Equals,
 * the two operators and GetHashCode together give value equality.
 */
using System;
using Brimeto.Types; 
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable] 
    internal class LocalProcessInformation : VariableType
    {
        TArray<LocalProcessInfo> processInfoList;
        /// <summary>
        /// Same value as 0xff0c; Variable_Id returns it, so every instance reports the same id.
        /// </summary>
        public const UInt16 VariableId = 65292;

        public LocalProcessInformation()
        {
            // Starts with an empty array so serializing or comparing a default instance has a
            // non-null field to work on.
            processInfoList = new TArray<LocalProcessInfo>();
        }

        public LocalProcessInformation(TArray<LocalProcessInfo> processInfoList)
        {
            // Keeps the given reference as is; passing null here would make ToBinaryStream and
            // Equals throw later.
            this.processInfoList = processInfoList;
        }

       public LocalProcessInfo[] ProcessInfoList
       {
           get { return (LocalProcessInfo[])processInfoList; }
           set { this.processInfoList = (TArray<LocalProcessInfo>)value; }
       }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                processInfoList.ToBinaryStream(writer);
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
                // The count argument is not used; the array is read from the reader's current
                // position, and Parsed becomes Complete only after this read returns.
                reader.UnPack(out processInfoList); 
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
                return LocalProcessInformation.VariableId;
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
            // A constant hash gives equal instances equal hashes whatever the array holds, though
            // every instance then lands in the same bucket.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // get the real type of the object
            var real_object_type = obj.GetType();

            // objects of another type are left to the base comparison
            if (real_object_type != typeof(LocalProcessInformation)) return base.Equals(obj);

            LocalProcessInformation x = (LocalProcessInformation)obj;

            if (!processInfoList.Equals(x.processInfoList)) return false;

            return true;
        }

        public static bool operator ==(LocalProcessInformation a, LocalProcessInformation b)
        {
            // Two nulls compare equal, exactly one null compares unequal, and only two non-null
            // operands reach Equals.
            if (Object.ReferenceEquals(a, null) || Object.ReferenceEquals(b, null)) return Object.ReferenceEquals(a, b);

            return a.Equals(b);
        }

        public static bool operator !=(LocalProcessInformation a, LocalProcessInformation b)
        {
            return !(a == b);
        }
    }
}
