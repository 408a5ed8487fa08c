/*
 * Holds the StartVideo2 reply, made of a TBlob payload and a ComplexRecord header. Its code 23 and
 * name match StartVideo2Request, and its interface id and timeout are constants. ToBinaryStream
 * writes the payload before the header, and ParseBinaryStream reads them in that same order and
 * records the outcome in Parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [global::Brimeto.Types.ResponseAttribute]
    internal class StartVideo2Response : global::Brimeto.Types.Devices.DeviceResponse<StartVideo2Response>
    {
        private global::Brimeto.Types.TBlob payload;

        private ComplexRecord header;

        public const global::System.Byte ResponseCode = 23;

        public StartVideo2Response()
        {
            // Both fields start as new objects, so a fresh response can be serialized without
            // setting Payload or Header.
            payload = new TBlob();
            header = new ComplexRecord();
        }

        public StartVideo2Response(global::Brimeto.Types.TBlob payload, ComplexRecord header)
        {
            this.payload = payload;
            this.header = header;
        }

        public global::Brimeto.Types.TBlob Payload
        {
            get { return payload; }
            set { payload = value; }
        }

        public ComplexRecord Header
        {
            get { return header; }
            set { header = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public override byte Func_Id
        {
            get
            {
                return ResponseCode;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartVideo2";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                // The value 10 becomes a ushort first, then a TU16.
                return (TU16)(ushort)10;
            }
        }

        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // On the wire the payload comes before the header, and ParseBinaryStream relies on
                // that order.
                payload.ToBinaryStream(writer);
                header.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TBlob>(reader, out payload);
                Globals.UnPack<ComplexRecord>(reader, out header);
                // Set only after both UnPack calls succeed. An exception in either marks Error and
                // propagates to the caller.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
