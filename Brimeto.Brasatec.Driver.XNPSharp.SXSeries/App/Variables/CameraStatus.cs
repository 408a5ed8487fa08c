/*
 * Holds one camera's status as a device value with type code 6925. Its fields are an id, a level,
 * and two PairedValue option sets. ParseBinaryStream reads these four fields in declaration order.
 * Equality compares all four with their own Equals methods. CameraRecord carries one instance of
 * this type beside its settings.
 */
using System;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [DataAttribute]
    internal class CameraStatus : DeviceValueType
    {
        /// <summary>
        /// Set to CameraId.IllegalCameraId by the parameterless constructor.
        /// </summary>
        private CameraId id;
        private TU8 level;
        private PairedValue primaryOptions;
        private PairedValue secondaryOptions;
        public const ushort StatusTypeCode = 6925;
        /// <summary>
        /// Gives a fresh instance fixed defaults: a level value of 1 and two empty PairedValue
        /// objects. Equals and the parsing code can then use the fields before anything has been
        /// parsed.
        /// </summary>
        public CameraStatus()
        {
            this.id = CameraId.IllegalCameraId;
            this.level = new TU8(1);
            this.primaryOptions = new PairedValue();
            this.secondaryOptions = new PairedValue();
        }
        /// <summary>
        /// Stores the arguments as given. Nothing rejects null option objects, and Equals would
        /// then call a method on a null field.
        /// </summary>
        public CameraStatus(CameraId id, TU8 level, PairedValue primaryOptions, PairedValue secondaryOptions)
        {
            this.id = id;
            this.level = level;
            this.primaryOptions = primaryOptions;
            this.secondaryOptions = secondaryOptions;
        }

        public CameraId Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public TU8 Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }

        public PairedValue PrimaryOptions
        {
            get
            {
                return this.primaryOptions;
            }
            set
            {
                this.primaryOptions = value;
            }
        }

        public PairedValue SecondaryOptions
        {
            get
            {
                return this.secondaryOptions;
            }
            set
            {
                this.secondaryOptions = value;
            }
        }
        /// <summary>
        /// Matches StatusTypeCode.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 6925;
            }
        }
        /// <summary>
        /// A constant hash keeps all instances in one bucket. That stays in line with Equals no
        /// matter which fields differ.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Compares field by field only when the runtime type is exactly CameraStatus, and stops at
        /// the first field that differs. Any other type, including a subclass, goes to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(CameraStatus))
            {
                CameraStatus other = (CameraStatus)obj;
                if (!this.id.Equals(other.id))
                {
                    return false;
                }
                if (!this.level.Equals(other.level))
                {
                    return false;
                }
                if (!this.primaryOptions.Equals(other.primaryOptions))
                {
                    return false;
                }
                if (!this.secondaryOptions.Equals(other.secondaryOptions))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Traced cases: null == null is true; null == status is false; status == null reaches
        /// Equals, which returns false for a null argument.
        /// </summary>
        public static bool operator ==(CameraStatus left, CameraStatus right)
        {
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }
            return (object)left != null && left.Equals(right);
        }
        public static bool operator !=(CameraStatus left, CameraStatus right)
        {
            return !(left == right);
        }
        /// <summary>
        /// The order id, level, primaryOptions, secondaryOptions must match how the bytes were
        /// written. Each field is replaced as soon as it is read. Parsed is set to status 1 after
        /// the last read. On any exception, Parsed becomes status 3 and the exception is rethrown,
        /// and the fields read so far keep their new values.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                this.id = (CameraId)((object)TrblSerializeRoot.ReadEnum<CameraId>(reader));
                Globals.UnPack<TU8>(reader, out this.level);
                Globals.UnPack<PairedValue>(reader, out this.primaryOptions);
                Globals.UnPack<PairedValue>(reader, out this.secondaryOptions);
                base.Parsed = ((ParsedStatus)1);
            }
            catch (Exception)
            {
                base.Parsed = ((ParsedStatus)3);
                throw;
            }
        }
    }
}
