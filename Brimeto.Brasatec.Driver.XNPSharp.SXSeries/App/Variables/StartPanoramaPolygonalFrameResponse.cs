/*
 * Empty reply for command 48: nothing is written and nothing is read, and parsing only marks the
 * object Complete. Like its request, the class is marked Obsolete.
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
    internal class StartPanoramaPolygonalFrameResponse : DeviceResponse<StartPanoramaPolygonalFrameResponse>
    {
        /// <summary>
        /// Must equal Func_Id and the request's CommandCode; Func_Id returns its own literal 48, so
        /// each copy needs editing.
        /// </summary>
        public const byte CommandCode = 48;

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
                return 48;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartPanoramaPolygonalFrame";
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
                // With no fields to read, a successful parse leaves the reader's position
                // unchanged.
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
