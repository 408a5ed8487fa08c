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
    /// Delete request class.
    /// </summary>
    [Request]
    internal class DeleteRequest : DeviceRequest<DeleteRequest>
    {
        /// <summary>
        /// Selects which storage the delete applies to.
        /// </summary>
        private StorageTarget _Filter;
        public const Byte FunctionId = 2;

        /// <summary>
        /// Default constructor for Delete request class.
        /// </summary>
        public DeleteRequest()
        {
            // Defaults to STORAGE_INFOR when no target is given.
            _Filter = StorageTarget.STORAGE_INFOR;
        }

        /// <summary>
        /// Parameterized constructor for Delete request class.
        /// </summary>
        /// <param name="_Filter">Parameter for Delete request class.</param>
        public DeleteRequest(StorageTarget _Filter)
        {
            // Any StorageTarget value is accepted here without a range check.
            this._Filter = _Filter;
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
                // Id 2 under interface 35.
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
                return "Delete";
            }
        }

        /// <summary>
        /// Gets the defined interface Id of this MessageType
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                // Interface 35, one of the unit commands.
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
                // 10000 ms, or 10 seconds. Delete is the only message in this set with a non-zero
                // default timeout.
                return 10000 /*in millisecs*/;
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
                // The target enum is the entire payload.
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
                // ReadEnum's result is cast back to StorageTarget. Nothing here checks that the
                // value is one of the defined members.
                _Filter = (StorageTarget)TrblSerializeRoot.ReadEnum<StorageTarget>(reader);
                Parsed = ParsedStatus.SUCCESS;
            }
            catch (Exception)
            {
                // Marks FAIL first so the status is set before the exception leaves the method.
                Parsed = ParsedStatus.FAIL;
                throw;
            }
        }
    }
}
