using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Response contains the result of the WriteServiceLogEntry command.
    /// </summary>
    /// <seealso cref="T:Brimeto.Types.Devices.DeviceResponse{WriteServiceLogEntry_Response}" />
    [Response]
    internal class WriteServiceLogEntry_Response : DeviceResponse<WriteServiceLogEntry_Response>
    {
        /// <summary>
        /// Id.
        /// </summary>
        public const byte Id = 0x04;

        /// <summary>
        /// Indicates if the request is Internal or External.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal => false;

        /// <summary>
        /// The function ID.
        /// </summary>
        public override byte Func_Id => Id;

        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "WriteServiceLogEntry";

        /// <summary>
        /// The function interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 2;

        /// <summary>
        /// The default time out is 0.
        /// </summary>
        public override TU16 DefaultTimeOut => 0;


        /// <summary>
        /// The response carries no payload, so the default constructor leaves nothing to initialize
        /// and the instance is ready to parse as soon as it is created.
        /// </summary>
        public WriteServiceLogEntry_Response()
        {
        }

        #region IDeviceSerializable Methods

        /// <summary>
        /// Writes the data to the stream.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.IO.BinaryWriter" /> to which the data is to be written.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// writer is <see langword="null" />.
        /// </exception>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads the parameter data from the stream.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.IO.BinaryReader" /> from which the data is to be read.</param>
        /// <param name="count"></param>
        /// <exception cref="T:System.ArgumentNullException">
        /// reader is <see langword="null" />.
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Reading nothing from the stream is what a payload-free response looks like; the
            // count argument is ignored, so any trailing bytes are left for the caller to handle.
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The status is set before rethrowing so that a caller catching the exception can
                // still see that this instance did not parse.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion

    }
}
