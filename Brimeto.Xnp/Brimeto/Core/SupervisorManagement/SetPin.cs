/*
 * Defines the request and response pair for the SetPin device function, function id 1 on interface
 * 248. The payload travels in the request: a single TStringA code that ToBinaryStream writes and
 * ParseBinaryStream reads back with Globals.UnPack. The response has no fields and an empty body,
 * so its parse step only marks it complete. In both classes a parse error sets Parsed to Failed
 * before the exception is rethrown.
 */
using System;
using System.IO;
using Brimeto.Core.Logging;
using Brimeto.Core.Supervisor;
using Brimeto.Core.CalrivoDeviceSpecificClasses;
using Brimeto.Types;
using Brimeto.Types.Api;
using Brimeto.Types.Devices;
using Globals = Brimeto.Types.Globals;


namespace Brimeto.Core.SupervisorManagement
{
    //    <summary> CALRIVO request - SetPin </summary>
    [Types.Request]
    internal class SetPin_Request
    : DeviceRequest<SetPin_Request>
    {
        //        <summary> Function ID </summary>
        public const byte Id = 1;

        /// <summary>
        /// Starts as a freshly constructed TStringA in the parameterless constructor. The other
        /// constructor and the setter store the given value without checks, and ToBinaryStream
        /// calls into it, so it must be set before writing.
        /// </summary>
        private TStringA code;

        public SetPin_Request()
        {
            code = new TStringA();
        }

        public SetPin_Request(TStringA code)
        {
            this.code = code;
        }

        public TStringA Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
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
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SetPin";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 248;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// The code is the whole request body, so the reading side unpacks exactly one TStringA.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                code.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads back the one field that ToBinaryStream writes. If UnPack throws, the catch
                // marks the request Failed and the exception propagates to the caller.
                Globals.UnPack(reader, out code);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    //    <summary> CALRIVO response - SetPin </summary>
    [Types.Response]
    internal class SetPin_Response
    : DeviceResponse<SetPin_Response>
    {
        //        <summary> Function Id </summary>
        public const byte Id = 1;

        public SetPin_Response()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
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
                return Id;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "SetPin";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 248;
            }
        }

        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// The response has no payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Marks the response parsed without reading anything, which matches the empty body.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
