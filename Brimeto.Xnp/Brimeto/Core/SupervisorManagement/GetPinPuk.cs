/*
 * Defines the request and response message pair for the GetPinPuk device function, both identified
 * by function id 3 on interface 248. The request has no payload, so it writes nothing and its
 * parse step only marks it complete. The response holds two TStringA values, pin then puk. It
 * writes them in that order and reads them back in the same order with Globals.UnPack, and that
 * shared order is the wire layout both sides depend on. Parsing sets Parsed to Complete only after
 * every field is read, or to Failed before rethrowing any error.
 */
using System;
using System.IO;
using Brimeto.Core.Supervisor;
using Brimeto.Core.CalrivoDeviceSpecificClasses;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Globals = Brimeto.Types.Globals;


namespace Brimeto.Core.SupervisorManagement
{
    //    <summary> CALRIVO request - GetPinPuk </summary>
    [Types.Request]
    internal class GetPinPuk_Request
    : DeviceRequest<GetPinPuk_Request>
    {
        //        <summary> Function ID </summary>
        public const byte Id = 3;

        public GetPinPuk_Request()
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
                return "GetPinPuk";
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
        /// Writes nothing, so the request body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing from the reader and marks the message as fully parsed, which matches the
        /// empty body ToBinaryStream produces.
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

    //    <summary> CALRIVO response - GetPinPuk </summary>
    [Types.Response]
    internal class GetPinPuk_Response
    : DeviceResponse<GetPinPuk_Response>
    {
        //        <summary> Function Id </summary>
        public const byte Id = 3;

        /// <summary>
        /// Both strings start as freshly constructed TStringA values in the parameterless
        /// constructor. The two-argument constructor and the setters store whatever is passed
        /// without checks, and ToBinaryStream calls into each field, so both must be set before
        /// writing.
        /// </summary>
        private TStringA pin; // pin
        private TStringA puk; // puk

        public GetPinPuk_Response()
        {
            pin = new TStringA();
            puk = new TStringA();
        }

        public GetPinPuk_Response(TStringA pin, TStringA puk)
        {
            this.pin = pin;
            this.puk = puk;
        }

        public TStringA Pin
        {
            get
            {
                return pin;
            }
            set
            {
                pin = value;
            }
        }

        public TStringA Puk
        {
            get
            {
                return puk;
            }
            set
            {
                puk = value;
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
                return "GetPinPuk";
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
        /// Writes pin before puk. ParseBinaryStream reads them in this same order, so reordering
        /// only one of the two methods would swap the values on the other side.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                pin.ToBinaryStream(writer);
                puk.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, keeping its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Replaces both fields with freshly unpacked values. If the puk read throws, pin already
        /// holds its new value while Parsed becomes Failed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out pin);
                Globals.UnPack(reader, out puk);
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
