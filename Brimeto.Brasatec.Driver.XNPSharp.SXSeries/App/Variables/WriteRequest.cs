using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpInternal;

namespace App.Variables
{
    /// <summary>
    /// Write request class.
    /// </summary>
    [Request]
    internal class WriteRequest : DeviceRequest<WriteRequest>
    {
        /// <summary>
        /// Wire order follows the declaration order here: blob, position, checksum field, then
        /// target.
        /// </summary>
        private TBlob _Blob;
        private TU32 _Pos;
        private TU32 _CheckSum;
        private StorageTarget _Filter;
        public const Byte FunctionId = 3;

        /// <summary>
        /// Default constructor for Write request class.
        /// </summary>
        public WriteRequest()
        {
            _Blob = new TBlob();
            _Pos = new TU32();
            _CheckSum = new TU32();
            // Defaults to STORAGE_INFOR, like Delete and GetCheckSum.
            _Filter = StorageTarget.STORAGE_INFOR;
        }

        /// <summary>
        /// Parameterized constructor for Write request class.
        /// </summary>
        /// <param name="_Blob">Parameter for Write request class.</param>
        /// <param name="_Pos">Parameter for Write request class.</param>
        /// <param name="_CheckSum">Parameter for Write request class.</param>
        /// <param name="_Filter">Parameter for Write request class.</param>
        public WriteRequest(TBlob _Blob, TU32 _Pos, TU32 _CheckSum, StorageTarget _Filter)
        {
            this._Blob = _Blob;
            this._Pos = _Pos;
            this._CheckSum = _CheckSum;
            // Stores all four values as given. A null TBlob or TU32 makes ToBinaryStream throw.
            this._Filter = _Filter;
        }

        /// <summary>
        /// Gets or sets property 'Data'
        /// </summary>
        public TBlob Data
        {
            get { return this._Blob; }
            set { this._Blob = value; }
        }

        /// <summary>
        /// Gets or sets property 'Offset'
        /// </summary>
        public TU32 Offset
        {
            get { return this._Pos; }
            // Offset is backed by _Pos.
            set { this._Pos = value; }
        }

        /// <summary>
        /// Gets or sets property 'Length'
        /// </summary>
        public TU32 Length
        {
            // Length is backed by _CheckSum. It is the third field on the wire, after Offset.
            get { return this._CheckSum; }
            set { this._CheckSum = value; }
        }

        /// <summary>
        /// Gets or sets property 'Target'
        /// </summary>
        public StorageTarget Target
        {
            get { return this._Filter; }
            set { this._Filter = value; }
        }

        /// <summary>
        /// Property that defines internal/external command
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the defined Function Id of this MessageType
        /// </summary>
        public override Byte Func_Id
        {
            get
            {
                // Id 3 under interface 35. It is distinct from VerifySyncTime, which is id 3 under
                // interface 37.
                return FunctionId;
            }
        }

        /// <summary>
        /// Gets the defined Function Name of this MessageType
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "Write";
            }
        }

        /// <summary>
        /// Gets the defined interface Id of this MessageType
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                return 35;
            }
        }

        /// <summary>
        /// Gets the Default timeout value.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Zero timeout, passed through unchanged.
                return 0 /*in millisecs*/;
            }
        }

        /// <summary>
        /// Serialize the payload to write on the serial port
        /// </summary>
        /// <param name="writer">Stream to write the data</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The blob goes first and the target enum goes last. The fields are untagged, so
                // the order written here must match ParseBinaryStream exactly.
                _Blob.ToBinaryStream(writer);
                _Pos.ToBinaryStream(writer);
                _CheckSum.ToBinaryStream(writer);
                // The target goes after all the TU32 fields.
                TrblSerializeRoot.WriteEnum<StorageTarget>(_Filter, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize the payload after reading from the serial port
        /// </summary>
        /// <param name="reader">Stream to read the data</param>
        /// <param name="count">Current size of the buffer</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order as ToBinaryStream: blob, position, checksum field, then
                // target.
                Globals.UnPack(reader, out _Blob);
                Globals.UnPack(reader, out _Pos);
                Globals.UnPack(reader, out _CheckSum);
                // The cast accepts any value ReadEnum returns. No range check is made.
                _Filter = (StorageTarget)TrblSerializeRoot.ReadEnum<StorageTarget>(reader);
                Parsed = ParsedStatus.SUCCESS;
            }
            catch (Exception)
            {
                // Earlier fields may already have been replaced when a later read throws.
                Parsed = ParsedStatus.FAIL;
                throw;
            }
        }
    }
}
