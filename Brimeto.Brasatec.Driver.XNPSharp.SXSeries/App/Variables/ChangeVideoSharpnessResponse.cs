/*
 * Represents the empty reply to ChangeVideoSharpness (function id 10, interface 27). Serialization
 * writes no bytes and parsing reads none, so a parse does nothing except set Parsed to OK.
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
    internal class ChangeVideoSharpnessResponse : DeviceResponse<ChangeVideoSharpnessResponse>
    {
        #region Variables
        /// <summary>
        /// Has the same value, 10, as ChangeVideoSharpnessRequest.SharpnessCommandId.
        /// </summary>
        public const byte SharpnessCommandId = 10;
        #endregion

        #region DeviceFunction Metadata
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return SharpnessCommandId; } }
        public override string Func_Name { get { return "ChangeVideoSharpness"; } }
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
        /// Does not touch the reader and ignores count; setting Parsed is the whole effect.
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
