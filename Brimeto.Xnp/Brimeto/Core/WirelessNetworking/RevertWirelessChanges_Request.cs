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
    #region RevertWirelessChanges_Request Function
    /// <summary>
    ///Instruct the wait sensor to revert to previous wireless settings.
    /// </summary>
    /// <remarks>
    /// RevertWirelessChanges explicitly instructs the wait sensor to revert to previous
    /// wireless settings. <paramref name="link"/> may be specified to revert the changes
    /// to wireless settings only if the original change came from the same type of device
    /// as previously seen (see DIC19226). Or, alternatively, when <paramref name="link"/> is 
    /// containing the empty DIC, <paramref name="revertUnspecificWirelessData"/> determines
    /// whether to revert unspecific wireless section data, regardless of interface type.
    /// This is a single-shot function, and if TSIP has a saved version of the previous settings,
    /// then the current settings will be discarded and replaced with the saved settings.
    /// </remarks>    
    [Request]
    internal class RevertWirelessChanges_Request : DeviceRequest<RevertWirelessChanges_Request>
    {
        /// <summary>
        /// Must match Func_Id (15) and RevertWirelessChanges_Response.Id.
        /// </summary>
        public new const Byte Id = 15;
        /// <summary>
        /// [Input] Interface type to revert
        /// </summary>
        private LinkTypeWrap _linkType;
        /// <summary>
        /// [Input] Revert unspecific wireless section data
        /// </summary>
        private TBool _revertUnspecificWirelessData;

        /// <summary>
        /// Constructs <see cref="RevertWirelessChanges_Request"/>
        /// </summary>
        public RevertWirelessChanges_Request()
        {
            // The defaults send a default LinkTypeWrap and TBool; the remarks say the flag only
            // matters when the link is empty.
            _linkType = new LinkTypeWrap();
            _revertUnspecificWirelessData = new TBool();
        }

        /// <summary>
        /// Constructs a <see cref="RevertWirelessChanges_Request"/> with 
        /// all the parameters of the request.
        /// </summary>
        /// <param name="linkType"><see cref="LinkTypeWrap"/></param>
        /// <param name="revertUnspecificWirelessData"><see cref="TBool"/></param>
        public RevertWirelessChanges_Request(LinkTypeWrap linkType, TBool revertUnspecificWirelessData)
        {
            // Neither argument is null-checked, so a null here makes ToBinaryStream throw.
            _linkType = linkType;
            _revertUnspecificWirelessData = revertUnspecificWirelessData;
        }

        #region Public Accessors

        /// <summary>
        /// [Input] Interface type to revert
        /// </summary>
        public LinkTypeWrap LinkType
        {
            get { return this._linkType; }
            set { this._linkType = value; }
        }
        /// <summary>
        /// [Input] Revert unspecific wireless section data
        /// </summary>
        public TBool RevertUnspecificWirelessData
        {
            get { return this._revertUnspecificWirelessData; }
            set { this._revertUnspecificWirelessData = value; }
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
                // Link type first, then the flag; ParseBinaryStream reads them in the same order,
                // so the two must not be swapped.
                _linkType.ToBinaryStream(writer);
                _revertUnspecificWirelessData.ToBinaryStream(writer);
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

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Must follow the write order: the link type is read before the flag.
                Globals.UnPack(reader, out _linkType);
                Globals.UnPack(reader, out _revertUnspecificWirelessData);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The status is set before rethrowing; either field may already have been
                // overwritten.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
