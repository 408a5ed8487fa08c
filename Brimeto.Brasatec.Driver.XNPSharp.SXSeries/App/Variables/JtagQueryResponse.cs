/*
 * Defines a response with function id 0x10 on interface 50, named QueryJtag, whose body is an
 * array of FrameSource items. ToBinaryStream writes the array and ParseBinaryStream replaces it
 * from the stream. ParseBinaryStream then marks the object Success, or Failed with the exception
 * rethrown.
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
    internal class JtagQueryResponse : DeviceResponse<JtagQueryResponse>
    {
        TArray<FrameSource> items;
        public const byte QueryJtagId = 0x10;
        public JtagQueryResponse()
        {
            // A non-null empty array, so serializing a default-constructed response does not
            // dereference null.
            this.items = new TArray<FrameSource>(); 
        }
        public JtagQueryResponse(TArray<FrameSource> items)
        {
            this.items = items; 
        }
                
        /// <summary>
        /// The stored TArray&lt;FrameSource&gt; is exposed as FrameSource[] through conversions
        /// declared on TArray.
        /// </summary>
        public FrameSource[] Items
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
            get { return JtagQueryResponse.QueryJtagId; }
        }
        
        public override string Func_Name
        {
            get { return "QueryJtag"; }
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
                // The element encoding comes from FrameSource through TArray. This class adds
                // nothing around the array.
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
                // Replaces all items with those read from the stream. Success follows only if this
                // call returns.
                Globals.UnPack<TArray<FrameSource>>(reader, out this.items);                
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // Failed is recorded and the exception is rethrown to the caller.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
