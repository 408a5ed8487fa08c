using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
    //Id: 14
    //Interface: 253
    #region GetActiveRadio_Request Function
    /// <summary>
    ///Retrieve the active radio for communications.
    /// </summary>
    /// <returns>
    /// <para>Length: 
    ///    <para>When Settings: 1</para>
    ///    <para>min: 1</para>
    ///    <para>max: 1,000</para>
    ///    <para>When Response: 1</para>
    ///    <para>min: 1</para>
    ///    <para>max: 1,000</para>
    ///            <para>Order of radio usage for communication</para>
    ///</para>
    /// </returns>
    /// <remarks>
    /// GetActiveRadio will retrieve the active radio that is being used during communication
    /// to/from the device. Radios will be used in the order returned in the <paramref name="radios"/>
    /// response, from highest preference to lowest, and until communication succeeds.
    /// </remarks>    
    [Request]
    internal class GetActiveRadio_Request : DeviceRequest<GetActiveRadio_Request>
    {
        /// <summary>
        /// Must match Func_Id (14) and GetActiveRadio_Response.Id; this request has no payload, and
        /// the radio list comes back in the response.
        /// </summary>
        public new const Byte Id = 14;


        /// <summary>
        /// Constructs <see cref="GetActiveRadio_Request"/>
        /// </summary>
        public GetActiveRadio_Request()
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
                return 14;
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
                return "GetActiveRadio";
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
        /// A request with no parameters reads nothing; bytes that remain after it are not checked.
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
