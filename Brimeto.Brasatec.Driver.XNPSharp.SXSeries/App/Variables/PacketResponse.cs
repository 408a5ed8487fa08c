/*
 * Holds the reply for function 33 on interface 14, reported as GetRunningTasks: an array of
 * KindByteRecord entries kept in a TArray. ToBinaryStream writes the array through the TArray's
 * own serializer. ParseBinaryStream replaces it with one unpacked from the reader, so the two must
 * keep the same layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    internal class PacketResponse : DeviceResponse<PacketResponse>
    {
        private TArray<KindByteRecord> _mTasks;

        public const byte FUNCTION_ID = 33;

        public PacketResponse()
        {
            _mTasks = new TArray<KindByteRecord>();
        }

        public PacketResponse(TArray<KindByteRecord> mTasks)
        {
            _mTasks = mTasks;
        }

        public KindByteRecord[] Tasks
        {
            // Both accessors go through TArray's explicit conversions, so callers work with a
            // plain array while the field stays a TArray.
            get { return (KindByteRecord[])_mTasks; }
            set { _mTasks = (TArray<KindByteRecord>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return 33; }
        }

        public override string Func_Name
        {
            get { return "GetRunningTasks"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 14; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _mTasks.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The out argument replaces the field with the unpacked array, so the empty one
                // made by the default constructor is dropped. Count is not used to check length.
                Globals.UnPack(reader, out _mTasks);
                Parsed = ParsedStatus.DONE;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
