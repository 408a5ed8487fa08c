/*
 * Encodes and decodes a request with function id 0x2D on interface 50 whose body is an array of
 * TStringA items. It is paired with QuerySubControllerResponse, which returns a status and a name.
 * Both types override DefaultTimeOut with 10, where the other types on interface 50 return 0.
 * Parsing marks the object Success after the array is read, or Failed with the exception rethrown.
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
    internal class QuerySubControllerRequest : DeviceRequest<QuerySubControllerRequest>
    {
        TArray<TStringA> items;
        public const byte QuerySubControllerId = 0x2D;
        public QuerySubControllerRequest()
        {
            // A non-null empty array, so a default-constructed request can be serialized.
            this.items = new TArray<TStringA>(); 
        }
        public QuerySubControllerRequest(TArray<TStringA> items)
        {
            this.items = items; 
        }
                
        /// <summary>
        /// The stored TArray&lt;TStringA&gt; is exposed as TStringA[] through conversions declared
        /// on TArray.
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
            get { return QuerySubControllerRequest.QuerySubControllerId; }
        }
        
        public override string Func_Name
        {
            get { return "QuerySubController"; }
        }
        
        public override byte Func_InterfaceId
        {
            get { return 50; }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // Returns 10 here, the same as the matching response, while the other types on
                // interface 50 return 0.
                return 10;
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
                // Replaces the items from the stream. Success is set only if this call returns.
                Globals.UnPack<TArray<TStringA>>(reader, out this.items);                
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // Failed is recorded before the rethrow.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
