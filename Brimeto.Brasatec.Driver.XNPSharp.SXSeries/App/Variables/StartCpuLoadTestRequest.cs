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
    /// StartCpuLoadTest request class.
    /// </summary>
    [Request]
    internal class StartCpuLoadTestRequest : DeviceRequest<StartCpuLoadTestRequest>
    {
        private TU8 _U8;
        public const Byte FunctionId = 1;

        /// <summary>
        /// Default constructor for StartCpuLoadTest request class.
        /// </summary>
        public StartCpuLoadTestRequest()
        {
            // Starts with a fresh TU8 so ToBinaryStream always has a value to write, even if
            // Payload is never set.
            _U8 = new TU8();
        }

        /// <summary>
        /// Parameterized constructor for StartCpuLoadTest request class.
        /// </summary>
        /// <param name="_U8">Parameter for StartCpuLoadTest request class.</param>
        public StartCpuLoadTestRequest(TU8 _U8)
        {
            // Keeps the given instance as it is. Passing null makes ToBinaryStream throw.
            this._U8 = _U8;
        }

        /// <summary>
        /// Gets or sets property 'Payload'
        /// </summary>
        public TU8 Payload
        {
            get { return this._U8; }
            set { this._U8 = value; }
        }

        /// <summary>
        /// Property that defines internal/external command
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            // False for every message in this set, so the command is treated as external.
            get { return false; }
        }

        /// <summary>
        /// Gets the defined Function Id of this MessageType
        /// </summary>
        public override Byte Func_Id
        {
            get
            {
                // Function ids are unique only within an interface. Id 1 under interface 37 is
                // StartCpuLoadTest, while id 1 under interface 35 is GetStatus.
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
                // Interface 37 groups the system commands: CPU load test, time sync check and
                // device sync.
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
                // Zero is passed through unchanged. Whatever zero means as a timeout is decided by
                // the caller, not here.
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
                // The single TU8 is the whole payload. Its write order must match the UnPack call
                // in ParseBinaryStream.
                _U8.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows without changing the exception, so callers see the serializer's own
                // exception and stack.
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
                // Overwrites the field with a new unpacked instance instead of filling the
                // existing one.
                Globals.UnPack(reader, out _U8);
                Parsed = ParsedStatus.SUCCESS;
            }
            catch (Exception)
            {
                // Marks the message as FAIL before rethrowing, so the status stays readable after
                // the exception.
                Parsed = ParsedStatus.FAIL;
                throw;
            }
        }
    }
}
