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
    /// SyncDevices request class.
    /// </summary>
    [Request]
    internal class SyncDevicesRequest : DeviceRequest<SyncDevicesRequest>
    {
        /// <summary>
        /// Id 4 under interface 37. The Reboot messages reuse id 4 under interface 35.
        /// </summary>
        public const Byte FunctionId = 4;

        /// <summary>
        /// Default constructor for SyncDevices request class.
        /// </summary>
        public SyncDevicesRequest()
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
                return "SyncDevices";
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
                // The request has no payload, so parsing reads nothing and always reports SUCCESS.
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
