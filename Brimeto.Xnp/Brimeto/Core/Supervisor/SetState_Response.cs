using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This method is used to issue a request to the instrument to enter a different
    /// mode of operation. There are a number recipes that are to be issued to achieve a consistent
    /// transition between modes. These recipes will be published in the federated data model,
    /// so that these recipes are consistent for the systems that use those mode changes. The
    /// mode change method is best demonstrated by describing the request/response flow.
    /// The system will issue a SetState_Request to the instrument, with a target_state and
    /// an expected_state. This request will command the instrument to start the state transition.
    /// If the instrument's current state matches the expected_state in the request, the
    /// instrument will start multi-step state transition and reply with a result of State_InProgress.
    /// If the instrument's current state does not match the expected_state in the request,
    /// the instrument will reply with a result of State_Unexpected, returning the state expected.
    /// For more detail on mode change, see section 2 of Typhoon_API_Specification_Mode_Change.doc.
    /// </summary>
    [Response()]
    internal class SetState_Response : DeviceResponse<SetState_Response>
    {

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 17;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public SetState_Response()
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
        public override string Func_Name { get { return "SetState"; } }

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
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)52; } }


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
            // This response carries no fields, so parsing consumes no bytes and reports Complete.
            // The 52-second timeout matches the request.
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }

}
