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
    #region GetActiveRadio_Response Function
    /// <summary>
    ///Response to GetActiveRadio_Request
    /// </summary>
    /// <returns>
    /// <para>A description of GetActiveRadio_Response</para>
    /// </returns>    
    [Response]
    internal class GetActiveRadio_Response : DeviceResponse<GetActiveRadio_Response>
    {
        /// <summary>
        /// Must match Func_Id (14) and GetActiveRadio_Request.Id.
        /// </summary>
        public new const Byte Id = 14;
        /// <summary>
        /// Order of radio usage for communication
        /// </summary>
        private TArray<LinkTypeWrap> _linkTypes;
        /// <summary>
        /// Constructs <see cref="GetActiveRadio_Response"/>
        /// </summary>
        public GetActiveRadio_Response()
        {
            // Empty until ParseBinaryStream fills it, so Radios on a new instance gives no entries
            // rather than null.
            _linkTypes = new TArray<LinkTypeWrap>();
        }

        /// <summary>
        /// Constructs a <see cref="GetActiveRadio_Response"/> with 
        /// all the parameters of the response.
        /// </summary>
        /// <param name="radios">
        ///    <para>When Settings: 1</para>
        ///    <para>min: 1</para>
        ///    <para>max: 1,000</para>
        ///    <para>When Response: 1</para>
        ///    <para>min: 1</para>
        ///    <para>max: 1,000</para>
        ///            <para>Order of radio usage for communication</para>
        ///</param>        
        public GetActiveRadio_Response(TArray<LinkTypeWrap> radios)
        {
            // Stores the reference without copying it.
            _linkTypes = radios;
        }

        #region Public Accessors

        /// <summary>
        ///    <para>When Settings: 1</para>
        ///    <para>min: 1</para>
        ///    <para>max: 1,000</para>
        ///    <para>When Response: 1</para>
        ///    <para>min: 1</para>
        ///    <para>max: 1,000</para>
        ///            <para>Order of radio usage for communication</para>
        /// </summary>
        public LinkTypeWrap[] Radios
        {
            get { return _linkTypes; }
            set { _linkTypes = value; }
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
                // Must use the same layout that ParseBinaryStream reads with UnPack, so a round
                // trip gives the same list in the same order.
                _linkTypes.ToBinaryStream(writer);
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
        /// Reads data from stream into the response variables.
        /// </summary>
        /// <param name="reader"><see cref="System.IO.BinaryReader" />  which is used to re-construct the response members</param>
        /// <param name="count">the length of the serialized response members</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The list is read in preference order, highest first; count is not compared with
                // the bytes used.
                Globals.UnPack(reader, out _linkTypes);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On failure, _linkTypes may hold a partial or default value; check Parsed before
                // using Radios.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
