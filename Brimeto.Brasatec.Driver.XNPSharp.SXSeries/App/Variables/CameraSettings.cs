/*
 * Holds one camera's configuration as a device value with type code 6924. It keeps a camera id, a
 * mode enum, and eight numeric wrapper values. ToBinaryStream and ParseBinaryStream walk the
 * fields in one fixed order. The two enums go through TrblSerializeRoot's enum helpers, and every
 * other field serializes itself or is read through Globals.UnPack. Any field added, removed or
 * reordered must be changed in both methods, in Equals and in the full constructor.
 */
using System;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [DataAttribute]
    internal class CameraSettings : DeviceValueType
    {
        /// <summary>
        /// Starts as CameraId.IllegalCameraId when built with the parameterless constructor.
        /// </summary>
        private CameraId id;
        private TU32 frameRate;
        private TU32 bufferSize;
        private TD64 gain;
        private TD64 offset;
        private TD64 exposure;
        private Td64SextupleValue image;
        private TD64 threshold;
        private CameraMode mode;
        private TD64 scale;
        public const ushort SettingsTypeCode = 6924;
        /// <summary>
        /// Fills every field with a fixed default so that a new instance can be serialized and
        /// compared at once. Exposure and image use their types' parameterless constructors.
        /// </summary>
        public CameraSettings()
        {
            this.id = CameraId.IllegalCameraId;
            this.frameRate = new TU32(2592);
            this.bufferSize = new TU32(1944);
            this.gain = new TD64(1296);
            this.offset = new TD64(972);
            this.exposure = new TD64();
            this.image = new Td64SextupleValue();
            this.threshold = new TD64(1.4E-06);
            this.mode = CameraMode.a;
            this.scale = new TD64(1.0);
        }
        /// <summary>
        /// Stores each argument as given, with no checks, so null wrappers can get in here. Later
        /// calls to Equals or ToBinaryStream call methods on these fields.
        /// </summary>
        public CameraSettings(CameraId id, TU32 frameRate, TU32 bufferSize, TD64 gain, TD64 offset, TD64 exposure, Td64SextupleValue image, TD64 threshold, CameraMode mode, TD64 scale)
        {
            this.id = id;
            this.frameRate = frameRate;
            this.bufferSize = bufferSize;
            this.gain = gain;
            this.offset = offset;
            this.exposure = exposure;
            this.image = image;
            this.threshold = threshold;
            this.mode = mode;
            this.scale = scale;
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

        public TU32 FrameRate
        {
            get
            {
                return this.frameRate;
            }
            set
            {
                this.frameRate = value;
            }
        }

        public TU32 BufferSize
        {
            get
            {
                return this.bufferSize;
            }
            set
            {
                this.bufferSize = value;
            }
        }

        public TD64 Gain
        {
            get
            {
                return this.gain;
            }
            set
            {
                this.gain = value;
            }
        }

        public TD64 Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                this.offset = value;
            }
        }

        public TD64 Exposure
        {
            get
            {
                return this.exposure;
            }
            set
            {
                this.exposure = value;
            }
        }

        public Td64SextupleValue Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }

        public TD64 Threshold
        {
            get
            {
                return this.threshold;
            }
            set
            {
                this.threshold = value;
            }
        }

        public CameraMode Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        public TD64 Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
            }
        }
        /// <summary>
        /// Matches SettingsTypeCode.
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 6924;
            }
        }
        /// <summary>
        /// Returns zero for every instance, so objects that Equals finds equal always share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        /// <summary>
        /// Only an exact CameraSettings runtime type is compared field by field, in declaration
        /// order, and the first mismatch returns false. A subclass or any other type is handed to
        /// base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(CameraSettings))
            {
                CameraSettings other = (CameraSettings)obj;
                if (!this.id.Equals(other.id))
                {
                    return false;
                }
                if (!this.frameRate.Equals(other.frameRate))
                {
                    return false;
                }
                if (!this.bufferSize.Equals(other.bufferSize))
                {
                    return false;
                }
                if (!this.gain.Equals(other.gain))
                {
                    return false;
                }
                if (!this.offset.Equals(other.offset))
                {
                    return false;
                }
                if (!this.exposure.Equals(other.exposure))
                {
                    return false;
                }
                if (!this.image.Equals(other.image))
                {
                    return false;
                }
                if (!this.threshold.Equals(other.threshold))
                {
                    return false;
                }
                if (!this.mode.Equals(other.mode))
                {
                    return false;
                }
                if (!this.scale.Equals(other.scale))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        /// <summary>
        /// If left is null, the result is true only when right is also null. Otherwise
        /// left.Equals(right) decides, and it returns false for a null right.
        /// </summary>
        public static bool operator ==(CameraSettings left, CameraSettings right)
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
        public static bool operator !=(CameraSettings left, CameraSettings right)
        {
            return !(left == right);
        }
        /// <summary>
        /// The write order is id, frameRate, bufferSize, gain, offset, exposure, image, threshold,
        /// mode, scale. ParseBinaryStream depends on exactly this order, because the stream carries
        /// no field markers. Exceptions are rethrown unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<CameraId>(this.id, writer);
                this.frameRate.ToBinaryStream(writer);
                this.bufferSize.ToBinaryStream(writer);
                this.gain.ToBinaryStream(writer);
                this.offset.ToBinaryStream(writer);
                this.exposure.ToBinaryStream(writer);
                this.image.ToBinaryStream(writer);
                this.threshold.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<CameraMode>(this.mode, writer);
                this.scale.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the fields in the order ToBinaryStream wrote them. Each read overwrites its field
        /// at once, so if a later read throws, the earlier fields already hold the new values.
        /// Parsed is then set to status 3 before the exception is rethrown. Status 1 is set only
        /// after scale has been read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is turned back into CameraId through a cast via object.
                this.id = (CameraId)((object)TrblSerializeRoot.ReadEnum<CameraId>(reader));
                Globals.UnPack<TU32>(reader, out this.frameRate);
                Globals.UnPack<TU32>(reader, out this.bufferSize);
                Globals.UnPack<TD64>(reader, out this.gain);
                Globals.UnPack<TD64>(reader, out this.offset);
                Globals.UnPack<TD64>(reader, out this.exposure);
                Globals.UnPack<Td64SextupleValue>(reader, out this.image);
                Globals.UnPack<TD64>(reader, out this.threshold);
                // Mode is read with the same enum helper as id, between threshold and scale, just
                // as it was written.
                this.mode = (CameraMode)((object)TrblSerializeRoot.ReadEnum<CameraMode>(reader));
                Globals.UnPack<TD64>(reader, out this.scale);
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
