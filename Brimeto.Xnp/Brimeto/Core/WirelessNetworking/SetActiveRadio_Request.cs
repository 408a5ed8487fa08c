using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
    //Id: 13
    //Interface: 253
    #region SetActiveRadio_Request Function
    /// <summary>
    ///Set the active radio for communications.
    /// </summary>
    /// <remarks>
    /// SetActiveRadio will set the active radio that will be used during communication
    /// to/from the device. Radios will be used in the order set in the <paramref name="radios"/>
    /// parameter, from highest preference to lowest, and until communication succeeds.
    /// </remarks>    
    [Request]
    internal class SetActiveRadio_Request : DeviceRequest<SetActiveRadio_Request>
    {
        /// <summary>
        /// Must match Func_Id (13) and SetActiveRadio_Response.Id.
        /// </summary>
        public new const Byte Id = 13;
        /// <summary>
        /// [InOut] Order of radio usage for communication
        /// </summary>
        private TArray<LinkTypeWrap> _linkTypes;

        /// <summary>
        /// Constructs <see cref="SetActiveRadio_Request"/>
        /// </summary>
        public SetActiveRadio_Request()
        {
            // Starts as an empty array, so calling ToBinaryStream on a new instance does not
            // throw; the documented minimum of one radio is not enforced.
            _linkTypes = new TArray<LinkTypeWrap>();
        }

        /// <summary>
        /// Constructs a <see cref="SetActiveRadio_Request"/> with 
        /// all the parameters of the request.
        /// </summary>
        /// <param name="radios">
        ///    <para>When Settings: 1</para>
        ///    <para>min: 1</para>
        ///    <para>max: 1,000</para>
        ///    <para>When Response: 1</para>
        ///    <para>min: 1</para>
        ///    <para>max: 1,000</para>
        ///            <para>[InOut] Order of radio usage for communication</para>
        ///</param>        
        public SetActiveRadio_Request(TArray<LinkTypeWrap> radios)
        {
            // Keeps the caller's array without copying it, so later changes the caller makes to it
            // are sent too.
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
        ///            <para>[InOut] Order of radio usage for communication</para>
        /// </summary>
        public LinkTypeWrap[] Radios
        {
            // Relies on an implicit conversion between TArray<LinkTypeWrap> and LinkTypeWrap[] in
            // both directions.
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
                // The array order is the order of preference, highest first, and the array writes
                // its own framing.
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
                return 13;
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
                return "SetActiveRadio";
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
                // Replaces _linkTypes with a new array; if UnPack throws, the field may be left
                // unassigned, depending on how UnPack handles out.
                Globals.UnPack(reader, out _linkTypes);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
