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
    [Request()]
    internal class SetState_Request : DeviceRequest<SetState_Request>
    {
        /// <summary>
        /// Target is serialized before expected; the two share a type, so swapping them would go
        /// unnoticed at compile time but would reverse the request's meaning.
        /// </summary>
        private StateId _TargetState;
        private StateId _ExpectedState;

        /// <summary>
        /// The function numeric ID. This ID is set in the CombinedProtocolCmd
        /// </summary>
        public const byte Id = 17;

        /// <summary>
        /// Base Constructor/Initializer. Creates new instances of internal variables.
        /// </summary>
        public SetState_Request()
        {
            // None in both fields is only a placeholder and should be set before sending.
            _TargetState = StateId.None;
            _ExpectedState = StateId.None;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="targetState"></param>
        /// <param name="expectedState"></param>
        public SetState_Request(StateId targetState, StateId expectedState)
        {
            // Values are taken as given, with no check that target differs from expected.
            _TargetState = targetState;
            _ExpectedState = expectedState;
        }

        /// <summary>
        /// The state to change towards. This is the desired end state. Note that
        /// the instrument must be in the expected_state for this state transition
        /// to start.
        /// </summary>
        public StateId TargetState
        {
            get { return _TargetState; }
            set { _TargetState = value; }
        }

        /// <summary>
        /// The state the instrument is expected to be currently in. This allows
        /// the host and instrument to be in synch regarding overall system state.
        /// </summary>
        public StateId ExpectedState
        {
            get { return _ExpectedState; }
            set { _ExpectedState = value; }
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
            // The timeout of 52 seconds, far longer than the 3 used elsewhere, allows for the
            // transition the device begins on this request.
            try
            {
                // The target state goes first and the expected state second, matching
                // ParseBinaryStream.
                TrblSerializeRoot.WriteEnum<StateId>(this._TargetState, writer);
                TrblSerializeRoot.WriteEnum<StateId>(this._ExpectedState, writer);
            }
            catch (Exception ex)
            { throw; }
        }


        /// <summary>
        /// Internal function that parses a binary stream and assigns its values to
        /// the current object.
        /// </summary>
        /// <param name="reader"></param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                // The reads mirror the write order: target, then expected.
                this._TargetState = (StateId)TrblSerializeRoot.ReadEnum<StateId>(reader);
                this._ExpectedState = (StateId)TrblSerializeRoot.ReadEnum<StateId>(reader);
                // Complete is set only after both states are read; any exception sets Failed and
                // is rethrown.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            { Parsed = ParsedStatus.Failed; throw; }
        }
    }

}
