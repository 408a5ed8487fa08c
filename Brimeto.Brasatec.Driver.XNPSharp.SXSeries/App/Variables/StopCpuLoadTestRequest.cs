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
    /// StopCpuLoadTest request class.
    /// </summary>
    [Request]
    internal class StopCpuLoadTestRequest : DeviceRequest<StopCpuLoadTestRequest>
    {
        /// <summary>
        /// Id 2 under interface 37. The Delete messages reuse id 2 under interface 35.
        /// </summary>
        public const Byte FunctionId = 2;

        /// <summary>
        /// Default constructor for StopCpuLoadTest request class.
        /// </summary>
        public StopCpuLoadTestRequest()
        {
        }

        /// <summary>
        /// Property that defines internal/external command
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // External command, the same as the rest of this set.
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
                return "StopCpuLoadTest";
            }
        }

        /// <summary>
        /// Gets the defined interface Id of this MessageType
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                // Interface 37 puts this with the other system commands.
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
                // Zero timeout, passed through to the caller as it is.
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
                // The request has no payload, so nothing is read and the status is always SUCCESS.
                Parsed = ParsedStatus.SUCCESS;
            }
            catch (Exception)
            {
                // Not reached while the try block only sets the status. It keeps the failure
                // convention used across these messages.
                Parsed = ParsedStatus.FAIL;
                throw;
            }
        }
    }
}
