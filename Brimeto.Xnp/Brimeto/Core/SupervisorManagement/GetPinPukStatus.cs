/*
 * Defines the request and response pair for the GetPinPukStatus device function, function id 2 on
 * interface 248. The request has an empty body. The response carries a PinPukStatus value followed
 * by a TU8 retry count. The status is written and read through CalrivoSerializeRoot's generic enum
 * helpers, while the count uses its own ToBinaryStream and Globals.UnPack. Write and read order
 * must match, status first, for both sides to agree, and a failed read sets Parsed to Failed
 * before the exception is rethrown.
 */
using System;
using System.IO;
using Brimeto.Core.Supervisor;
using Brimeto.Core.CalrivoDeviceSpecificClasses;
using Brimeto.Types;
using Brimeto.Types.Api;
using Brimeto.Types.Devices;
using Globals = Brimeto.Types.Globals;


namespace Brimeto.Core.SupervisorManagement
{
    //    <summary> CALRIVO request - GetPinPukStatus </summary>
    [Types.Request]
    internal class GetPinPukStatus_Request
    : DeviceRequest<GetPinPukStatus_Request>
    {
        //        <summary> Function ID </summary>
        public const byte Id = 2;

        public GetPinPukStatus_Request()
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
                return "GetPinPukStatus";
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
        /// No bytes are written for this request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes nothing from the reader and marks the request parsed.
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

    //    <summary> CALRIVO response - GetPinPukStatus </summary>
    [Types.Response]
    internal class GetPinPukStatus_Response
    : DeviceResponse<GetPinPukStatus_Response>
    {
        //        <summary> Function Id </summary>
        public const byte Id = 2;

        /// <summary>
        /// The parameterless constructor sets status to PinPukStatus.Invalid, so a response built
        /// that way and never parsed reports Invalid. ToBinaryStream calls into triesRemaining, so
        /// that field must be set before writing.
        /// </summary>
        private PinPukStatus status;       // pinPukstatus
        private TU8          triesRemaining; // triesRemaining

        public GetPinPukStatus_Response()
        {
            status = PinPukStatus.Invalid;
            triesRemaining = new TU8();
        }

        public GetPinPukStatus_Response(PinPukStatus status, TU8 triesRemaining)
        {
            this.status = status;
            this.triesRemaining = triesRemaining;
        }

        public PinPukStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public TU8 TriesRemaining
        {
            get
            {
                return triesRemaining;
            }
            set
            {
                triesRemaining = value;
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
                return "GetPinPukStatus";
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Status goes first through the generic enum writer, and ParseBinaryStream reads
                // it back with the matching ReadEnum before the count.
                CalrivoSerializeRoot.WriteEnum<PinPukStatus>(status, writer);
                triesRemaining.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The cast turns ReadEnum's result back into PinPukStatus. If this read throws,
                // triesRemaining is left untouched and Parsed becomes Failed.
                status = (PinPukStatus) CalrivoSerializeRoot.ReadEnum<PinPukStatus>(reader);
                Globals.UnPack(reader, out triesRemaining);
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
