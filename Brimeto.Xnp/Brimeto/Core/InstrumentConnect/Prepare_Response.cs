/*
 * Acknowledges a Prepare request with no payload. ToBinaryStream writes nothing and
 * ParseBinaryStream reads nothing, only setting Parsed to Complete. Its ids and timeout match
 * Prepare_Request.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.InstrumentConnect
{

    [Response]
    class Prepare_Response
        : DeviceResponse<Prepare_Response>
    {
        public const byte Id = 0x01;
        public Prepare_Response() { }


        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return Id; }
        }

        public override string Func_Name
        {
            get { return "Prepare"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 0xfc; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        { }

        /// <summary>
        /// No bytes are consumed whatever count says, so the reader stays where it was. The catch
        /// can only run if setting Parsed throws.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {

                Parsed = ParsedStatus.Complete;

            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }



}
