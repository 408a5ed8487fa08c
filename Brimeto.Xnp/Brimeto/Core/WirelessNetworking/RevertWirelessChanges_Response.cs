using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
    //Id: 15
    //Interface: 253
    #region RevertWirelessChanges_Response Function
    /// <summary>
    ///Response containing nothing since it is a one way only function
    /// </summary>
    /// <returns>No return type.</returns>
    [Response]
    internal class RevertWirelessChanges_Response : DeviceResponse<RevertWirelessChanges_Response>
    {
        /// <summary>
        /// Must match Func_Id (15) and the request's Id.
        /// </summary>
        public new const Byte Id = 15;


        /// <summary>
        /// Constructs <see cref="RevertWirelessChanges_Response"/>
        /// </summary>
        public RevertWirelessChanges_Response()
        {

        }

        #region Stream Methods


        /// <summary>
        /// Writes data into the stream writer.
        /// <para>Does nothing, since there are no parameters.</para>
        /// </summary>
        /// <param name="writer"> <see cref="System.IO.BinaryWriter" />which is used to write the request parameters</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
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
                return 15;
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
                return "RevertWirelessChanges";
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

        /// <summary>
        /// There is no payload, so nothing is consumed and count is ignored.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The status is set before rethrowing.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
