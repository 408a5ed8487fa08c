/*
 * Describes the GetLowestAllowedFwVersion request, which has no fields. It serializes to zero
 * bytes, and parsing only sets Parsed to Complete. It supplies id 47, the function name and a
 * DefaultTimeOut of 0 through the base-class overrides.
 */
using System;
using System.IO;

using System.Linq;

using Brimeto.Types;
using System.ComponentModel;

using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Request]
    internal class GetLowestAllowedFwVersion_Request : DeviceRequest<GetLowestAllowedFwVersion_Request>
    {
        public const byte Id = 47;
        ///***********************************************************
        /// Constructors
        ///***********************************************************
        public GetLowestAllowedFwVersion_Request()
        {
        }
        ///***********************************************************
        /// methode's from baseclass
        ///***********************************************************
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
            get { return "GetLowestAllowedFwVersion"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 255; }
        }

        public override TU16 DefaultTimeOut
        {
            // Returns 0, unlike the 5 used by ClearLogData and the 2 or 3 used by the unlock and
            // register messages.
            get { return 0; }
        }

        /// <summary>
        /// Empty body, because the request carries no payload bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads nothing from the reader, so the stream is left at its current position and
                // the parse cannot fail here.
                Parsed = ParsedStatus.Complete;
            }
            catch(Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
