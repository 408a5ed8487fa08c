/*
 * Wraps a list of file entries as a device value with type id 12547, writing and reading the whole
 * list as one TArray through the stream methods. Equality compares the wrapped arrays, and the
 * operators route through Equals after handling null on either side.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.FileTransfer;


namespace App.Variables
{
[Brimeto.Types.DataAttribute()]
    internal class FileEntryListValue : DeviceValueType
    {
        public const ushort TypeIdValue = 12547;
        private TArray<FileEntryValue> items;

        public FileEntryValue[] Items
        {
            get
            {
                // Relies on the conversion between TArray and a plain array that TArray itself
                // provides, in both the getter and the setter.
                return (FileEntryValue[])items;
            }
            set
            {
                items = (TArray<FileEntryValue>)value;
            }
        }
        public FileEntryListValue()
        {
        items = new TArray<FileEntryValue>();
        }
        public FileEntryListValue(TArray<FileEntryValue> items)
        {
            this.items = items;
        }
        public override ushort Type_Id
        {
            get
            {
                return TypeIdValue;
            }
        }

        /// <summary>
        /// Returns the same value for every instance, so any two values that compare equal also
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

            if (obj.GetType() == typeof(FileEntryListValue))
            {
                FileEntryListValue val = (FileEntryListValue)obj;

                if (!this.items.Equals(val.items))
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
        public static bool operator ==(FileEntryListValue a, FileEntryListValue b)
        {
            FileEntryListValue obj = a;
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
        public static bool operator !=(FileEntryListValue a, FileEntryListValue b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            items.ToBinaryStream(writer);
        }

        /// <summary>
        /// Sets Parsed to Good on success; on any failure it marks Parsed as Error and rethrows, so
        /// callers see both the status and the exception.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TArray<FileEntryValue>>(reader, out items);
                base.Parsed = ParsedStatus.Good;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
