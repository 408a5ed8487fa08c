/*
 * Encodes and decodes a request with function id 0x2C on interface 50 that carries a TBool flag
 * followed by an array of TStringA values. ParseBinaryStream reads the two fields in the same
 * order that ToBinaryStream writes them. It marks the object Success only after both fields are
 * unpacked; if either step throws, it marks the object Failed and rethrows. FirmwareFilesResponse
 * uses the same id and returns an array of the same element type.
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
    internal class FirmwareFilesRequest : DeviceRequest<FirmwareFilesRequest>
    {
        TBool enabled;
        TArray<TStringA> files;
        public const byte FirmwareFilesId = 0x2C;
        public FirmwareFilesRequest()
        {
            // Both fields start non-null, so ToBinaryStream works on a default-constructed
            // request.
            this.enabled = new TBool(); 
            this.files = new TArray<TStringA>(); 
        }
        public FirmwareFilesRequest(TBool enabled, TArray<TStringA> files)
        {
            this.enabled = enabled; 
            this.files = files; 
        }
                
        public TBool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; } 
        }
        
        /// <summary>
        /// The value is stored as TArray&lt;TStringA&gt; but exposed as TStringA[]. The getter and
        /// setter compile only through conversions between these two types that are declared on
        /// TArray.
        /// </summary>
        public TStringA[] Files
        {
            get { return this.files; }
            set { this.files = value; } 
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
                
        public override byte Func_Id
        {
            get { return FirmwareFilesRequest.FirmwareFilesId; }
        }
        
        public override string Func_Name
        {
            get { return "FirmwareFiles"; }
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
                // The flag comes before the array on the wire. ParseBinaryStream depends on this
                // order.
                this.enabled.ToBinaryStream(writer);
                this.files.ToBinaryStream(writer);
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
                Globals.UnPack<TBool>(reader, out this.enabled);                
                // The array is read after the flag, in the same order that ToBinaryStream writes
                // them.
                Globals.UnPack<TArray<TStringA>>(reader, out this.files);                
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // Failed is set before the rethrow, so a partly read stream leaves the object
                // marked as failed.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
