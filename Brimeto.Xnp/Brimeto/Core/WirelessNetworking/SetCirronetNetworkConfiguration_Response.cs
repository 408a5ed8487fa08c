using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
    //Id: 11
    //Interface: 253
    #region SetCirronetNetworkConfiguration_Response Function
    /// <summary>
    ///Response containing nothing since it is a one way only function
    /// </summary>
    /// <returns>No return type.</returns>
    [Response]
    internal class SetCirronetNetworkConfiguration_Response : DeviceResponse<SetCirronetNetworkConfiguration_Response>
    {
        /// <summary>
        /// Id shadows the base Id with new, so the value a caller gets depends on the static type
        /// it reads through; it matches Func_Id (11).
        /// </summary>
        public new const Byte Id = 11;


        /// <summary>
        /// Constructs <see cref="SetCirronetNetworkConfiguration_Response"/>
        /// </summary>
        public SetCirronetNetworkConfiguration_Response()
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
                return 11;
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
                return "SetCirronetNetworkConfiguration";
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
                // The value is returned as a TU16; the unit given in the summary is not checked
                // anywhere in this class.
                return 2;
            }
        }

        /// <summary>
        /// The body is empty, so nothing is read from the reader and count is not checked; any
        /// payload bytes after this response are left in the stream for the caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsing cannot fail here, so the status is set to Complete as soon as the method
                // is called.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The status is marked Failed before rethrowing so that a caller catching the
                // exception can still see that the response was not parsed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
