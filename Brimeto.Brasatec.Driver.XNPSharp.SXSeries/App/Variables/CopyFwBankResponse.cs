/*
 * Defines the reply to the bank-copy request. It shares function id 0x31 and interface 50 with
 * CopyFwBankRequest but carries no fields. Serializing writes no bytes, and parsing reads none and
 * only marks the object as parsed.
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
    internal class CopyFwBankResponse : DeviceResponse<CopyFwBankResponse>
    {
        public const byte CopyFwBankId = 0x31;
        public CopyFwBankResponse()
        {
        }
                
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return CopyFwBankResponse.CopyFwBankId; }
        }
        
        public override string Func_Name
        {
            get { return "CopyFwBank"; }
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
        /// With no fields, the encoded body of this response is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {                
                // Nothing is read from the reader, so this step always succeeds and consumes no
                // bytes.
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
