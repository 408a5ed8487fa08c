/*
 * Pairs one CameraSettings with one CameraStatus as a single device value with type code 6913.
 * ToBinaryStream writes the settings block and then the status block, and ParseBinaryStream reads
 * them back in that same order, so the two methods must change together. Equality is decided by
 * the two parts' own Equals methods.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [DataAttribute]
    internal class CameraRecord : DeviceValueType
    {
        /// <summary>
        /// The parameterless constructor sets a fresh default instance here. The other constructor
        /// and the setter store whatever they are given, without checks.
        /// </summary>
        private CameraSettings settings;
        private CameraStatus status;
        public const ushort RecordTypeCode = 6913;
        public CameraRecord()
        {
            this.settings = new CameraSettings();
            this.status = new CameraStatus();
        }
        public CameraRecord(CameraSettings settings, CameraStatus status)
        {
            this.settings = settings;
            this.status = status;
        }

        public CameraSettings Settings
        {
            get
            {
                return this.settings;
            }
            set
            {
                this.settings = value;
            }
        }

        public CameraStatus Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        /// <summary>
        /// Matches RecordTypeCode.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 6913;
            }
        }
        /// <summary>
        /// A constant hash can never break the rule that objects equal under Equals hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Only an object whose runtime type is exactly CameraRecord is compared part by part; a
        /// subclass or any other type goes to base.Equals. This instance's fields must be non-null
        /// here, because Equals is called on them.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(CameraRecord))
            {
                CameraRecord other = (CameraRecord)obj;
                if (!this.settings.Equals(other.settings))
                {
                    return false;
                }
                if (!this.status.Equals(other.status))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// Traced cases: null == null gives true; null == record gives false; record == null
        /// reaches Equals, which returns false for a null argument.
        /// </summary>
        public static bool operator ==(CameraRecord left, CameraRecord right)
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
        public static bool operator !=(CameraRecord left, CameraRecord right)
        {
            return !(left == right);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.settings.ToBinaryStream(writer);
                this.status.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parsed becomes status 1 only after both parts are read. On an exception it becomes
        /// status 3 and the exception is rethrown; a settings object already unpacked stays in the
        /// field.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<CameraSettings>(reader, out this.settings);
                Globals.UnPack<CameraStatus>(reader, out this.status);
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
