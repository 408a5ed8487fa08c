using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
    //Id: 16
    //Interface: 253
    #region ApplyWirelessChanges2_Request Function
    /// <summary>
    ///This request has the same overall purpose as Function ID 12, but introduces a special
    /// apply action time frame to distinguish the changes that have been made to the wireless
    /// network configuration and in what cases the new configuration should take effect. The
    /// old ApplyWirelessChanges_Request now calls ApplyWirelessChanges2_Request using
    /// “ApplyChangesTimeframe 0”.
    /// </summary>
    /// <remarks>
    /// This request will apply changes made by SetCirronetNetworkConfiguration or
    /// DeleteCirronetNetworkConfiguration. Applying wireless settings is then made
    /// active at the specified timeframe.
    /// </remarks>    
    [Request]
    internal class ApplyWirelessChanges2_Request : DeviceRequest<ApplyWirelessChanges2_Request>
    {
        /// <summary>
        /// Must match Func_Id (16) and ApplyWirelessChanges2_Response.Id; this is a different
        /// function from Id 12 even though both carry the same payload.
        /// </summary>
        public new const Byte Id = 16;
        /// <summary>
        /// [Input] Time frame for applying changes
        /// </summary>
        private ApplyChangesTimeframe _timeframe;

        /// <summary>
        /// Constructs <see cref="ApplyWirelessChanges2_Request"/>
        /// </summary>
        public ApplyWirelessChanges2_Request()
        {
            // The default is Immediate, the same as ApplyWirelessChanges_Request, so both send the
            // same bytes by default.
            _timeframe = ApplyChangesTimeframe.Immediate;
        }

        /// <summary>
        /// Constructs a <see cref="ApplyWirelessChanges2_Request"/> with 
        /// all the parameters of the request.
        /// </summary>
        /// <param name="timeframe"><see cref="ApplyChangesTimeframe"/></param>
        public ApplyWirelessChanges2_Request(ApplyChangesTimeframe timeframe)
        {
            _timeframe = timeframe;
        }

        #region Public Accessors

        /// <summary>
        /// [Input] Time frame for applying changes
        /// </summary>
        public ApplyChangesTimeframe Timeframe
        {
            get { return this._timeframe; }
            set { this._timeframe = value; }
        }

        #endregion

        #region Stream Methods

        /// <summary>
        /// Writes data into the stream writer.
        /// </summary>
        /// <param name="writer"> <see cref="System.IO.BinaryWriter" />which is used to write the request parameters</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // A single enum is written; its encoding must match the ReadEnum in
                // ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<ApplyChangesTimeframe>(_timeframe, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Used to check whether the response is [Internal].
        /// Rejects if the function is not from the Interface 253 or 254.
        /// </summary>
        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Destination Function Id
        /// </summary> 
        public override Byte Func_Id
        {
            get 
            {
                return 16;
            }
        }
        /// <summary>
        /// Destination function name
        /// <para>A human-readable name for the function</para>
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "ApplyWirelessChanges2";
            }
        }
        /// <summary>
        /// Destination Interface Id
        /// </summary>      
        public override Byte Func_InterfaceId
        {
            get
            {
                return 253;
            }
        }
        /// <summary>
        /// Default function timeout (in mSec)
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The cast is needed because ReadEnum returns an object; the value is not
                // range-checked.
                _timeframe = (ApplyChangesTimeframe)CalrivoSerializeRoot.ReadEnum<ApplyChangesTimeframe>(reader);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The status is set before rethrowing, and _timeframe keeps its earlier value.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
