using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This method is used to request the instrument's current state, which will be
    /// returned in the response.
    /// </summary>
    [Request()]
    internal class GetState_Request : DeviceRequest<GetState_Request>
    {
        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 18;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public GetState_Request()
        {
        }

        /// <summary>
        /// Utility property indicating if this function is internal or exposed
        /// by the device.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public override byte Func_Id { get { return Id; } }

        /// <summary>
        /// The function name, serving as a device independent identification string
        /// for this function.
        /// </summary>
        public override string Func_Name { get { return "GetState"; } }

        /// <summary>
        /// The function's interface ID. If ID not set, then the func_id
        /// will be used as the interface ID.
        /// </summary>
        public override byte Func_InterfaceId { get { return 255; } }

        /// <summary>
        /// All available commands have a 'Default Time Out' value that indicates
        /// the time in seconds to wait for a response before reporting a time out
        /// exception to the calling application.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }


        /// <summary>
        /// This function writes the content of the current object to the specified <see cref="BinaryWriter"/>
        /// </summary>
        /// <param name="writer"></param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }


        /// <summary>
        /// Internal function that parses a binary stream and assigns its values to
        /// the current object.
        /// </summary>
        /// <param name="reader"></param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // With no payload there is nothing to read, so parsing always marks the request
            // Complete.
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }



}
