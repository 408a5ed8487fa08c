/*
 * Defines the reply with function id 0x2C on interface 50 that carries one array of TStringA
 * values, matching FirmwareFilesRequest. The array is the whole body: ToBinaryStream writes it and
 * ParseBinaryStream replaces it from the stream. The object is then marked Success, or Failed with
 * the exception rethrown.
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
    internal class FirmwareFilesResponse : DeviceResponse<FirmwareFilesResponse>
    {
        TArray<TStringA> files;
        public const byte FirmwareFilesId = 0x2C;
        public FirmwareFilesResponse()
        {
            // Starts with a non-null empty TArray, so serializing a default-constructed response
            // does not dereference null.
            this.files = new TArray<TStringA>(); 
        }
        public FirmwareFilesResponse(TArray<TStringA> files)
        {
            this.files = files; 
        }
                
        /// <summary>
        /// Relies on the conversions declared on TArray&lt;TStringA&gt; to move between the stored
        /// TArray and the public TStringA[].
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
            get { return FirmwareFilesResponse.FirmwareFilesId; }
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
                // The array alone makes up the encoded body.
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
                Globals.UnPack<TArray<TStringA>>(reader, out this.files);                
                // Success is set only once the array has been unpacked without an exception.
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // The object records Failed and the exception still reaches the caller.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

		

    }

}
