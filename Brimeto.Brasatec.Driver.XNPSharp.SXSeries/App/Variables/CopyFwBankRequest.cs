/*
 * Builds and decodes the request that carries two TU8 values, a source bank and a target bank,
 * under function id 0x31 on interface 50. ToBinaryStream writes sourceBank and then targetBank,
 * and ParseBinaryStream reads them back in that same order, so the two methods must change
 * together. CopyFwBankResponse uses the same function id.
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
    internal class CopyFwBankRequest : DeviceRequest<CopyFwBankRequest>
    {
        TU8 sourceBank;
        TU8 targetBank;
        public const byte CopyFwBankId = 0x31;
        /// <summary>
        /// Both fields start as new TU8 instances, so a default-constructed request can be
        /// serialized without a null dereference in ToBinaryStream.
        /// </summary>
        public CopyFwBankRequest()
        {
            this.sourceBank = new TU8(); 
            this.targetBank = new TU8(); 
        }
        /// <summary>
        /// Stores the given instances as they are. If either is null, ToBinaryStream throws a
        /// NullReferenceException when it reaches that field.
        /// </summary>
        public CopyFwBankRequest(TU8 sourceBank, TU8 targetBank)
        {
            this.sourceBank = sourceBank; 
            this.targetBank = targetBank; 
        }
                
        public TU8 SourceBank
        {
            get { return this.sourceBank; }
            set { this.sourceBank = value; } 
        }
        
        public TU8 TargetBank
        {
            get { return this.targetBank; }
            set { this.targetBank = value; } 
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return CopyFwBankRequest.CopyFwBankId; }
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order of these calls sets the wire layout: source first, then target.
                this.sourceBank.ToBinaryStream(writer);
                this.targetBank.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                // A bare throw keeps the original stack trace, so callers see the serializer's
                // exception unchanged.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU8>(reader, out this.sourceBank);                
                Globals.UnPack<TU8>(reader, out this.targetBank);                
                // This line runs only after both fields have been unpacked; an exception in either
                // call skips it.
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // Failed is recorded before the rethrow, so the object reports its state and the
                // caller still gets the exception.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
