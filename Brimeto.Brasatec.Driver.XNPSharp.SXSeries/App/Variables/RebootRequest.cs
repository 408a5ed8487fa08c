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
    /// Reboot request class.
    /// </summary>
    [Request]
    internal class RebootRequest : DeviceRequest<RebootRequest>
    {
        /// <summary>
        /// Id 4 under interface 35. It is distinct from SyncDevices, which is id 4 under interface
        /// 37.
        /// </summary>
        public const Byte FunctionId = 4;

        /// <summary>
        /// Default constructor for Reboot request class.
        /// </summary>
        public RebootRequest()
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
                return "Reboot";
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
                // The request has no payload, so parsing always succeeds.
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
