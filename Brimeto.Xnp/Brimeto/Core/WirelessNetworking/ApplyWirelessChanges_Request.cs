using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
    //Id: 12
    //Interface: 253
    #region ApplyWirelessChanges_Request Function
    /// <summary>
    ///Request that the changes get applied to wireless settings
    /// </summary>
    /// <remarks>
    /// This request will apply changes made by SetCirronetNetworkConfiguration or
    /// DeleteCirronetNetworkConfiguration. Applying wireless settings is then made
    /// active at the specified timeframe.
    /// </remarks>    
    [Request]
    internal class ApplyWirelessChanges_Request : DeviceRequest<ApplyWirelessChanges_Request>
    {
        /// <summary>
        /// Must match Func_Id (12) and the Id of ApplyWirelessChanges_Response so that a request
        /// and its reply pair up.
        /// </summary>
        public new const Byte Id = 12;
        /// <summary>
        /// [Input] Timeframe for applying changes
        /// </summary>
        private ApplyChangesTimeframe _timeframe;

        /// <summary>
        /// Constructs <see cref="ApplyWirelessChanges_Request"/>
        /// </summary>
        public ApplyWirelessChanges_Request()
        {
            // Without a timeframe, the default constructor sends Immediate.
            _timeframe = ApplyChangesTimeframe.Immediate;
        }

        /// <summary>
        /// Constructs a <see cref="ApplyWirelessChanges_Request"/> with 
        /// all the parameters of the request.
        /// </summary>
        /// <param name="timeframe"><see cref="ApplyChangesTimeframe"/></param>
        public ApplyWirelessChanges_Request(ApplyChangesTimeframe timeframe)
        {
            _timeframe = timeframe;
        }

        #region Public Accessors

        /// <summary>
        /// [Input] Timeframe for applying changes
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
                // The timeframe is the only field on the wire, and ParseBinaryStream must read it
                // back with the same enum encoding.
                CalrivoSerializeRoot.WriteEnum<ApplyChangesTimeframe>(_timeframe, writer);
            }
            catch (Exception)
            {
                // Rethrows with the stack trace intact; unlike parsing, writing sets no Parsed
                // status.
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
                return 12;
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
                return "ApplyWirelessChanges";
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
                // ReadEnum returns an object, so the cast is needed; an unknown value is not
                // checked against the enum's defined members.
                _timeframe = (ApplyChangesTimeframe)CalrivoSerializeRoot.ReadEnum<ApplyChangesTimeframe>(reader);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marking Failed before rethrowing leaves _timeframe unchanged if the read throws.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
