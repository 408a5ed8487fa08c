/*
 * Encodes and decodes a request with function id 0x27 on interface 50 whose only field is an array
 * of TStringA values. ToBinaryStream writes the array and ParseBinaryStream replaces it from the
 * stream. ParseBinaryStream marks the object Success, or Failed with the exception rethrown.
 * FwUpdateSubControllerResponse shares the id and carries no data.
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
    internal class FwUpdateSubControllerRequest : DeviceRequest<FwUpdateSubControllerRequest>
    {
        TArray<TStringA> items;
        public const byte FwUpdateSubControllerId = 0x27;
        public FwUpdateSubControllerRequest()
        {
            // A non-null empty array, so a default-constructed request can be serialized.
            this.items = new TArray<TStringA>(); 
        }
        public FwUpdateSubControllerRequest(TArray<TStringA> items)
        {
            this.items = items; 
        }
                
        /// <summary>
        /// The stored TArray&lt;TStringA&gt; is exposed as TStringA[] through conversions that
        /// TArray declares.
        /// </summary>
        public TStringA[] Items
        {
            get { return this.items; }
            set { this.items = value; } 
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return FwUpdateSubControllerRequest.FwUpdateSubControllerId; }
        }
        
        public override string Func_Name
        {
            get { return "FwUpdateSubController"; }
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
                // The array is the whole request body.
                this.items.ToBinaryStream(writer);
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
                // Replaces the items with whatever the stream holds. Success follows only if this
                // call returns.
                Globals.UnPack<TArray<TStringA>>(reader, out this.items);                
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // Records the failure and then rethrows.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
