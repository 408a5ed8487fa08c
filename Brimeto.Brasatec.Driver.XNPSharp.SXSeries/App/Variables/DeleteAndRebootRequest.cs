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
    /// DeleteAndReboot request class.
    /// </summary>
    [Request]
    internal class DeleteAndRebootRequest : DeviceRequest<DeleteAndRebootRequest>
    {
        /// <summary>
        /// Id 5, used only under interface 35 in this set.
        /// </summary>
        public const Byte FunctionId = 5;

        /// <summary>
        /// Default constructor for DeleteAndReboot request class.
        /// </summary>
        public DeleteAndRebootRequest()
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
                return "DeleteAndReboot";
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
                // Zero, unlike Delete's 10000 ms, even though this command also deletes.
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
                // The request carries no target, unlike DeleteRequest, so nothing is read.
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
