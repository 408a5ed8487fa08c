/*
 * Empty reply for command 49: it writes and reads nothing, and parsing only marks it Complete.
 * Marked Obsolete like its request.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    [Obsolete]
    internal class StopPanoramaResponse2 : DeviceResponse<StopPanoramaResponse2>
    {
        /// <summary>
        /// Must stay equal to Func_Id's literal 49 and to StopPanoramaRequest2's CommandCode.
        /// </summary>
        public const byte CommandCode = 49;

        [DefaultValue(false)]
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
                return 49;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StopPanorama";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// Writes no bytes, so this reply serializes to an empty payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // No bytes are consumed from the reader.
                base.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
