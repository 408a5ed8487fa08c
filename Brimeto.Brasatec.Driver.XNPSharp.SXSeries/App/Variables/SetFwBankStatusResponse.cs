/*
 * Defines the empty reply to SetFwBankStatusRequest, sharing function id 0x30 and interface 50. It
 * has no fields: ToBinaryStream writes nothing, and ParseBinaryStream reads nothing and marks the
 * object Success.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using Tbl = Brimeto.Types;
using System.ComponentModel;
namespace App.Variables
{
    [Tbl.Response]
    internal class SetFwBankStatusResponse : DeviceResponse<SetFwBankStatusResponse>
    {
        public const byte SetFwBankStatusId = 0x30;
        public SetFwBankStatusResponse()
        {
        }
                
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return SetFwBankStatusResponse.SetFwBankStatusId; }
        }
        
        public override string Func_Name
        {
            get { return "SetFwBankStatus"; }
        }
        
        public override byte Func_InterfaceId
        {
            get { return 50; }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// With no fields, nothing is written and the encoded body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                
                // No bytes are consumed, so parsing always ends in Success.
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
