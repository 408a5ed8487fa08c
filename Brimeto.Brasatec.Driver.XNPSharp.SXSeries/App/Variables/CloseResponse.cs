/*
 * Carries the reply to a Close request: a single TStringA exposed as Text, under function id 2,
 * name "Close" and interface id 8, the same values CloseRequest uses. Serialization writes and
 * reads only that one value, so the payload is exactly one TStringA.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
// ***** Response Function ***********
    [Response]
    internal class CloseResponse : DeviceResponse<CloseResponse>
    {
        public const byte ResponseCode = 2;
// ***** Constructors ***********
        public CloseResponse()
        {
            // Default-constructed so Text and ToBinaryStream have a value to work with before any
            // parse.
            this.backup_file_name = new TStringA();
        }
        public CloseResponse(TStringA backup_file_name)
        {
            this.backup_file_name = backup_file_name;
        }
// ***** Data Members ***********
        TStringA backup_file_name;
// ***** Public Properties ***********
        public TStringA Text
        {
            get { return this.backup_file_name; }
            set { this.backup_file_name = value; }
        }
// ***** DeviceResponse Overidden Properities and Methods ***********
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        public override byte Func_Id
        {
            get { return ResponseCode; }
        }
        public override String Func_Name
        {
            get { return "Close"; }
        }
        public override byte Func_InterfaceId
        {
            get { return 8; }
        }
        public override TU16 DefaultTimeOut
        {
            // Zero, the same value CloseRequest returns.
            get { return (TU16)(ushort)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.backup_file_name.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        } // ToBinaryStream
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // There is only one field to read. Success marks the response FullyParsed, while a
                // thrown read sets ParseFailure and rethrows to the caller.
                Globals.UnPack<TStringA>(reader, out this.backup_file_name);
                this.Parsed = ParsedStatus.FullyParsed;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.ParseFailure;
                throw;
            }
        } // ParseBinaryStream
    } // CloseResponse
} // App.Variables
