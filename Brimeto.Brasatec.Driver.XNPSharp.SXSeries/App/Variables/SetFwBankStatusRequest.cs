/*
 * Encodes and decodes a request with function id 0x30 on interface 50 that carries a BankState
 * value followed by a TU8 status. BankState is written and read through TrblSerializeRoot's
 * WriteEnum and ReadEnum, and the TU8 through its own methods. Both methods use the order bank
 * then status. Parsing marks Success after both reads, or Failed with the exception rethrown.
 * SetFwBankStatusResponse shares the id and carries no data.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using Tbl = Brimeto.Types;
using System.ComponentModel;
namespace App.Variables
{
    [Tbl.Request]
    internal class SetFwBankStatusRequest : DeviceRequest<SetFwBankStatusRequest>
    {
        BankState bank;
        TU8 status;
        public const byte SetFwBankStatusId = 0x30;
        public SetFwBankStatusRequest()
        {
            // default(BankState) is its zero value, which is what a default-constructed request
            // holds until Bank is set.
            this.bank = default(BankState); 
            // A fresh TU8, so ToBinaryStream does not dereference null on a default-constructed
            // request.
            this.status = new TU8(); 
        }
        public SetFwBankStatusRequest(BankState bank, TU8 status)
        {
            this.bank = bank; 
            this.status = status; 
        }
                
        public BankState Bank
        {
            get { return this.bank; }
            set { this.bank = value; } 
        }
        
        public TU8 Status
        {
            get { return this.status; }
            set { this.status = value; } 
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return SetFwBankStatusRequest.SetFwBankStatusId; }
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The bank goes first through the enum helper, then the TU8 status.
                // ParseBinaryStream relies on this layout.
                TrblSerializeRoot.WriteEnum<BankState>(this.bank, writer);
                this.status.ToBinaryStream(writer);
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
                // The value from ReadEnum is cast back to BankState before it is stored.
                this.bank = (BankState)TrblSerializeRoot.ReadEnum<BankState>(reader);                
                // The status is read second, matching the write order.
                Globals.UnPack<TU8>(reader, out this.status);                
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // Failed is recorded when either read throws, and the exception goes on to the
                // caller.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
