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
    /// VerifySyncTime request class.
    /// </summary>
    [Request]
    internal class VerifySyncTimeRequest : DeviceRequest<VerifySyncTimeRequest>
    {
        /// <summary>
        /// Id 3 under interface 37. The Write messages reuse id 3 under interface 35.
        /// </summary>
        public const Byte FunctionId = 3;

        /// <summary>
        /// Default constructor for VerifySyncTime request class.
        /// </summary>
        public VerifySyncTimeRequest()
        {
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
                return "VerifySyncTime";
            }
        }

        /// <summary>
        /// Gets the defined interface Id of this MessageType
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                // Interface 37, one of the system commands.
                return 37;
            }
        }

        /// <summary>
        /// Gets the Default timeout value.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Zero timeout, passed through to the caller unchanged.
                return 0 /*in millisecs*/;
            }
        }

        /// <summary>
        /// Serialize the payload to write on the serial port
        /// </summary>
        /// <param name="writer">Stream to write the data</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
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
                // The request carries no fields, so parsing always succeeds and reads nothing.
                Parsed = ParsedStatus.SUCCESS;
            }
            catch (Exception)
            {
                // Not reached while the try block holds only an assignment.
                Parsed = ParsedStatus.FAIL;
                throw;
            }
        }
    }
}
