/*
 * Empty reply for command 52: it writes no bytes, and parsing reads none and only marks the object
 * Complete.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Response]
    internal class StopSearchResponse : DeviceResponse<StopSearchResponse>
    {
        /// <summary>
        /// Must stay equal to Func_Id's literal 52 and to StopSearchRequest's CommandCode.
        /// </summary>
        public const byte CommandCode = 52;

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
                return 52;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StopSearch";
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
        /// Writes nothing, so this reply serializes to zero bytes.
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
