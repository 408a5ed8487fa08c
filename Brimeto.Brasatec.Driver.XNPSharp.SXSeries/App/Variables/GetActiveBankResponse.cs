/*
 * Defines the reply to GetActiveBankRequest, with function id 0x01 on interface 50, carrying a
 * single TU8 bank value. ToBinaryStream writes the bank and ParseBinaryStream reads it back.
 * ParseBinaryStream sets Success when the read completes, or Failed and rethrows when it throws.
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
    internal class GetActiveBankResponse : DeviceResponse<GetActiveBankResponse>
    {
        TU8 bank;
        public const byte GetActiveBankId = 0x01;
        public GetActiveBankResponse()
        {
            // Starts with a fresh TU8, so a default-constructed response has a value to write.
            this.bank = new TU8(); 
        }
        public GetActiveBankResponse(TU8 bank)
        {
            this.bank = bank; 
        }
                
        public TU8 Bank
        {
            get { return this.bank; }
            set { this.bank = value; } 
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return GetActiveBankResponse.GetActiveBankId; }
        }
        
        public override string Func_Name
        {
            get { return "GetActiveBank"; }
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The single TU8 is the whole body of the response.
                this.bank.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Overwrites the bank from the stream. Success is set only after this call
                // returns.
                Globals.UnPack<TU8>(reader, out this.bank);                
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // Failed is recorded before the exception goes on to the caller.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
