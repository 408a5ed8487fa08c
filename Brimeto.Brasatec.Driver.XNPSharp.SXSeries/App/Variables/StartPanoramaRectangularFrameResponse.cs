/*
 * Empty reply for command 47, with no payload in either direction; parsing only marks the object
 * Complete. Like its request, the class is marked Obsolete.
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
    internal class StartPanoramaRectangularFrameResponse : DeviceResponse<StartPanoramaRectangularFrameResponse>
    {
        /// <summary>
        /// Kept equal to Func_Id and to the request's CommandCode; Func_Id returns a literal 47, so
        /// each copy needs editing.
        /// </summary>
        public const byte CommandCode = 47;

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
                return 47;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StartPanoramaRectangularFrame";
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
                // No bytes are consumed from the reader, so its position stays where it was.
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
