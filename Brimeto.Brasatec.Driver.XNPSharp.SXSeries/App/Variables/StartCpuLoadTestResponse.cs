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
    /// StartCpuLoadTest response class.
    /// </summary>
    [Response]
    internal class StartCpuLoadTestResponse : DeviceResponse<StartCpuLoadTestResponse>
    {
        /// <summary>
        /// Same id as StartCpuLoadTestRequest, which pairs this response with that request under
        /// interface 37.
        /// </summary>
        public const Byte FunctionId = 1;

        /// <summary>
        /// Default constructor for StartCpuLoadTest response class.
        /// </summary>
        public StartCpuLoadTestResponse()
        {
        }

        /// <summary>
        /// Property that defines internal/external command
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Matches the request. Both halves of a pair report the same internal/external
            // setting.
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
                return "StartCpuLoadTest";
            }
        }

        /// <summary>
        /// Gets the defined interface Id of this MessageType
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                // Must stay equal to the request's interface id, or the pair no longer matches.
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
                // Zero, the same as the request.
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
                // The response has no body, so parsing reads nothing from the stream and always
                // reports SUCCESS. The count argument is ignored.
                Parsed = ParsedStatus.SUCCESS;
            }
            catch (Exception)
            {
                // This path cannot be reached while the try block only sets the status. It is kept
                // so the shape matches messages that do read fields.
                Parsed = ParsedStatus.FAIL;
                throw;
            }
        }
    }
}
