/*
 * Represents the StepperMove response, function id 2 on interface 22, which has no payload and a
 * default timeout of 2 matching StepperMoveRequest.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace App.Variables
{
    [Response]
    internal class StepperMoveResponse : DeviceResponse<StepperMoveResponse>
    {
        public const byte StepperMoveResponseId = 2;

        public StepperMoveResponse()
        {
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
                return 2;
            }
        }

        public override string Func_Name
        {
            get
            {
                return "StepperMove";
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
        /// Returns the same 2 as StepperMoveRequest.DefaultTimeOut, converted implicitly from the
        /// integer literal.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 2;
            }
        }

        /// <summary>
        /// Writes nothing, since the response has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Leaves the reader untouched and marks the response Complete; the catch only sees a
        /// failure from the Parsed setter, records Error and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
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
