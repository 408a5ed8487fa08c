/*
 * Builds the FocusAbs request, function id 1 on interface 22, whose payload is a single TD64
 * position. ToBinaryStream writes that position field and ParseBinaryStream reads it, while
 * DefaultTimeOut gives a default of 2 in TU16 form.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    /// <summary>
    /// FocusAbsResponse carries the matching Func_Id, Func_Name, interface id and timeout, with an
    /// empty payload.
    /// </summary>
    [Request]
    internal class FocusAbsRequest : DeviceRequest<FocusAbsRequest>
    {
        private TD64 position;
        public const byte FocusAbsRequestId = 1;

        public FocusAbsRequest()
        {
            this.position = new TD64();
        }

        public FocusAbsRequest(TD64 position)
        {
            this.position = position;
        }

        public TD64 Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }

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
                return 1;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "FocusAbs";
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// The integer literal 2 is returned through an implicit conversion to TU16, and
        /// FocusAbsResponse returns the same value.
        /// </summary>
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
                this.position.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // On a failed read the status becomes Error before the exception is rethrown, so
                // the failure shows in Parsed as well as in the exception.
                Globals.UnPack<TD64>(reader, out this.position);
                base.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
}
