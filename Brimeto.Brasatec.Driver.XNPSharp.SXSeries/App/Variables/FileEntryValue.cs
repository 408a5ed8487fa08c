/*
 * Holds one file entry with type id 12546: a label, a file area, a payload record and a 16-bit
 * size. ToBinaryStream writes the four fields in that order, and ParseBinaryStream reads them back
 * in the same order, so the two methods must change together. Equality checks every field in turn,
 * and FileEntryListValue carries a list of these entries.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.FileTransfer;


namespace App.Variables
{
[Brimeto.Types.DataAttribute()]
    internal class FileEntryValue : DeviceValueType
    {
        public const ushort TypeIdValue = 12546;
        private TStringA label;
        private FileArea area;
        private ComplexRecord payload;
        private TU16 size;

        public TStringA Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
            }
        }

        public FileArea Area
        {
            get
            {
                return area;
            }
            set
            {
                area = value;
            }
        }

        public ComplexRecord Payload
        {
            get
            {
                return payload;
            }
            set
            {
                payload = value;
            }
        }

        public TU16 Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }
        public FileEntryValue()
        {
        label = new TStringA();
        // Starts at the enum value zero, whichever member that is.
        area = (FileArea)0;
        payload = new ComplexRecord();
        size = new TU16();
        }
        /// <summary>
        /// Stores the given objects as they are, with no copies made here and no null check.
        /// </summary>
        public FileEntryValue(TStringA label, FileArea area, ComplexRecord payload, TU16 size)
        {
            this.label = label;
            this.area = area;
            this.payload = payload;
            this.size = size;
        }
        public override ushort Type_Id
        {
            get
            {
                return TypeIdValue;
            }
        }

        /// <summary>
        /// Returns the same value for every instance, so any two entries that compare equal also
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() == typeof(FileEntryValue))
            {
                FileEntryValue val = (FileEntryValue)obj;
                // Fields are compared in declaration order, and the first mismatch returns false;
                // a null field on this side throws here.
                if (!this.label.Equals(val.label))
                {
                    return false;
                }
                if (!this.area.Equals(val.area))
                {
                    return false;
                }
                if (!this.payload.Equals(val.payload))
                {
                    return false;
                }
                if (!this.size.Equals(val.size))
                {
                    return false;
                }
                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }
        public static bool operator ==(FileEntryValue a, FileEntryValue b)
        {
            FileEntryValue obj = a;
            // If both are null the result is true; if only b is null, a.Equals(null) returns
            // false; if only a is null the result is false.
            if ((object)obj != null || (object)b != null)
            {
                if ((object)a != null)
                {
                    return a.Equals(b);
                }
                return false;
            }
            return true;
        }
        public static bool operator !=(FileEntryValue a, FileEntryValue b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            label.ToBinaryStream(writer);
            // The area goes through the shared enum helper, so its wire form is whatever WriteEnum
            // produces, and ReadEnum must read it back.
            TrblSerializeRoot.WriteEnum<FileArea>(this.area, writer);
            payload.ToBinaryStream(writer);
            size.ToBinaryStream(writer);
        }

        /// <summary>
        /// Marks the value Complete after all four reads; a failed read throws before Parsed is
        /// set, leaving it unchanged.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            Globals.UnPack<TStringA>(reader, out label);
            area = TrblSerializeRoot.ReadEnum<FileArea>(reader);
            Globals.UnPack<ComplexRecord>(reader, out payload);
            Globals.UnPack<TU16>(reader, out size);
            Parsed = ParsedStatus.Complete;
        }

    }
}
