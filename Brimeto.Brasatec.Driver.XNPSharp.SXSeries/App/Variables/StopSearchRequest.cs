/*
 * Request for command 52 with an empty payload: writing emits no bytes, and parsing reads none and
 * only sets Parsed to Complete.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    internal class StopSearchRequest : DeviceRequest<StopSearchRequest>
    {
        /// <summary>
        /// Func_Id returns 52 as a separate literal, shared with StopSearchResponse, so all copies
        /// change together.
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
        /// Writes nothing, so the request body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The reader is never touched, so its position is unchanged.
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
