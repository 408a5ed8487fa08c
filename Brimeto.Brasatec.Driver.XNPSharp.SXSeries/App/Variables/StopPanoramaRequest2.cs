/*
 * Request for command 49 with an empty payload in both directions; parsing only sets Parsed to
 * Complete. The class is marked Obsolete, so references to it raise compiler warnings.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    [Request]
    [Obsolete]
    internal class StopPanoramaRequest2 : DeviceRequest<StopPanoramaRequest2>
    {
        /// <summary>
        /// Func_Id repeats 49 as a literal, shared with StopPanoramaResponse2, so all copies change
        /// together.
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
