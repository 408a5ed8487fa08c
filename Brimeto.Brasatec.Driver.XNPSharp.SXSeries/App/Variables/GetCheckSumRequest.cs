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
    /// GetCheckSum request class.
    /// </summary>
    [Request]
    internal class GetCheckSumRequest : DeviceRequest<GetCheckSumRequest>
    {
        /// <summary>
        /// Selects which storage the checksum applies to.
        /// </summary>
        private StorageTarget _Filter;
        /// <summary>
        /// Id 6 under interface 35. No response class with this id appears in this set.
        /// </summary>
        public const Byte FunctionId = 6;

        /// <summary>
        /// Default constructor for GetCheckSum request class.
        /// </summary>
        public GetCheckSumRequest()
        {
            // Defaults to STORAGE_INFOR, the same default as Delete and Write.
            _Filter = StorageTarget.STORAGE_INFOR;
        }

        /// <summary>
        /// Parameterized constructor for GetCheckSum request class.
        /// </summary>
        /// <param name="_Filter">Parameter for GetCheckSum request class.</param>
        public GetCheckSumRequest(StorageTarget _Filter)
        {
            // Any StorageTarget value is accepted without a range check.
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
            // External command.
            get { return false; }
        }

        /// <summary>
        /// Gets the defined Function Id of this MessageType
        /// </summary>
        public override Byte Func_Id
        {
            get
            {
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
                return "GetCheckSum";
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
                // The target enum is the entire payload, encoded the same way as in DeleteRequest.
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
                // The cast does not check that the value read is a defined StorageTarget member.
                _Filter = (StorageTarget)TrblSerializeRoot.ReadEnum<StorageTarget>(reader);
                Parsed = ParsedStatus.SUCCESS;
            }
            catch (Exception)
            {
                // Marks FAIL before rethrowing, so the failure status is recorded.
                Parsed = ParsedStatus.FAIL;
                throw;
            }
        }
    }
}
