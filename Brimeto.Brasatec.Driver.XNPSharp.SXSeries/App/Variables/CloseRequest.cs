/*
 * Carries a Close request made of a CloseKind, two TStringA values and two TU32 values, under
 * function id 2, name "Close" and interface id 8. ToBinaryStream writes the five fields in
 * declaration order and ParseBinaryStream reads them back in that same order, so the two methods
 * must change together or the bytes will be misread. CloseResponse reports the same id, name and
 * interface id.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
// ***** Request Function ***********
    [Request]
    internal class CloseRequest : DeviceRequest<CloseRequest>
    {
        /// <summary>
        /// Returned by Func_Id; CloseResponse.ResponseCode has the same value.
        /// </summary>
        public const byte RequestCode = 2;
// ***** Constructors ***********
        public CloseRequest()
        {
            // The enum starts at its default member and each wrapper field gets a
            // default-constructed instance, so every field has a value before any serialization.
            this.error_type = default(CloseKind);
            this.code = new TStringA();
            this.file_name = new TStringA();
            this.line_num = new TU32();
            this.err_time = new TU32();
        }
        public CloseRequest(CloseKind error_type, TStringA code, TStringA file_name, TU32 line_num, TU32 err_time)
        {
            this.error_type = error_type;
            this.code = code;
            this.file_name = file_name;
            this.line_num = line_num;
            this.err_time = err_time;
        }
// ***** Data Members ***********
        CloseKind error_type;
        TStringA code;
        TStringA file_name;
        TU32 line_num;
        TU32 err_time;
// ***** Public Properties ***********
        public CloseKind CloseMode
        {
            // Property names differ from the fields they wrap, and serialization goes by field, so
            // renaming a property leaves the wire layout unchanged.
            get { return this.error_type; }
            set { this.error_type = value; }
        }
        public TStringA Reason
        {
            get { return this.code; }
            set { this.code = value; }
        }
        public TStringA Message
        {
            get { return this.file_name; }
            set { this.file_name = value; }
        }
        public TU32 Flags
        {
            get { return this.line_num; }
            set { this.line_num = value; }
        }
        public TU32 Handle
        {
            get { return this.err_time; }
            set { this.err_time = value; }
        }
// ***** DeviceRequest Overidden Properities and Methods ***********
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }
        public override byte Func_Id
        {
            get { return RequestCode; }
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
            // Zero for this request, the same value CloseResponse returns.
            get { return (TU16)(ushort)0; }
        }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum goes out first, ahead of the strings, and ParseBinaryStream reads it
                // first too.
                TrblSerializeRoot.WriteEnum<CloseKind>(this.error_type, writer);
                this.code.ToBinaryStream(writer);
                this.file_name.ToBinaryStream(writer);
                this.line_num.ToBinaryStream(writer);
                this.err_time.ToBinaryStream(writer);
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
                // Read order mirrors ToBinaryStream exactly: the enum, then the two TStringA
                // values, then the two TU32 values.
                this.error_type = (CloseKind)TrblSerializeRoot.ReadEnum<CloseKind>(reader);
                Globals.UnPack<TStringA>(reader, out this.code);
                Globals.UnPack<TStringA>(reader, out this.file_name);
                Globals.UnPack<TU32>(reader, out this.line_num);
                Globals.UnPack<TU32>(reader, out this.err_time);
                // Marked fully parsed only after all five reads succeed.
                this.Parsed = ParsedStatus.FullyParsed;
            }
            catch (Exception)
            {
                // On any failed read the status becomes ParseFailure and the exception still
                // reaches the caller, while fields read before the failure keep their new values.
                this.Parsed = ParsedStatus.ParseFailure;
                throw;
            }
        } // ParseBinaryStream
    } // CloseRequest
} // App.Variables
