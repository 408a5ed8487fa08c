/*
 * Represents the empty reply to the white-balance change (function id 5, interface 27). Nothing is
 * written or read, and parsing only marks Parsed as OK.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto;
using Brimeto.Types;           //  Various
using Brimeto.Types.Devices;   //  Device Reponse
using Brimeto.Sally.CameraS; //  Special Brimeto enumeration.



namespace App.Variables
{
    [Response()]
    internal class ChangeWhiteBalanceResponse : DeviceResponse<ChangeWhiteBalanceResponse>
    {
        #region Variables
        /// <summary>
        /// Has the same value, 5, as ChangeWhiteBalanceRequest.WhiteBalanceCommandId.
        /// </summary>
        public const byte WhiteBalanceCommandId = 5;
        #endregion

        #region DeviceFunction Metadata
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return WhiteBalanceCommandId; } }
        public override string Func_Name { get { return "ChangeVideoWhiteBalance"; } }
        public override byte Func_InterfaceId { get { return 27; } }
        public override TU16 DefaultTimeOut { get { return 2; } }
        #endregion

        #region Methods
        #region TrblDetails
        /// <summary>
        /// Stays empty because the reply has no fields; it matches ParseBinaryStream, which
        /// consumes no bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Does not advance the reader and ignores count; Parsed becomes OK.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
        #endregion
    }
}
